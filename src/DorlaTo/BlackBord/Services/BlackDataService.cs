/*
 * Stores whiteboard boards as XML, saving each page's strokes as point lists, with an optional
 * thumbnail file per page. It uses two schemes. Dated day files go under a per-user folder
 * (GetBlackList, SaveBlackData, UpdateBlackData, DelteBlackpage, ChangeBlackPageName). Zipped .dbb
 * packages are built and read through a cache folder (the Ex methods). Both schemes write and read
 * the same ROOT/black/page/Shape/point element tree, field by field. Instance fields tie calls
 * together: most writers rewrite Path1 and later calls reuse it, ReadFilepath is set by UnZip or
 * SaveBlackDataEx and read by GetBlackListEx and UpdateBlackDataEx, and the static package paths
 * decide where ZipFileDB copies its output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using log4net;
using Ionic.Zip;

namespace DorlaTo.BlackBord.Services
{
    /// <summary>
    /// The constructor is private, so outside code reaches the single object only through Instance.
    /// Every call therefore shares the folder paths and the changing fields below.
    /// </summary>
    public class BlackDataService
    {
        private static BlackDataService _Instance = null;
        /// <summary>
        /// Used only by SaveBlackDataEx and UpdateBlackDataEx to record caught exceptions with
        /// their stack traces. The dated-file methods discard their exceptions.
        /// </summary>
        private log4net.ILog _logger =
        log4net.LogManager.GetLogger("performance");
        /// <summary>
        /// Guards the first creation of _Instance, so two threads reading Instance at the same time
        /// still get one shared object.
        /// </summary>
        private static object _lockobj = new object();
        private BlackDataService()
        {
            dicpath1 = dicpath1 + usetid + "\\";
        }

        /// <summary>
        /// 单例实现
        /// </summary>
        public static BlackDataService Instance
        {
            get
            {
                // The null check sits inside the lock, so the test and the construction happen as
                // one step.
                lock (_lockobj)
                {
                    if (_Instance == null)
                    {
                        _Instance = new BlackDataService();
                    }

                    return _Instance;
                }
            }
        }

        /// <summary>
        /// Location under the executable folder. CopyOldPathToNewPath moves anything found there
        /// into the per-user folder dicpath1.
        /// </summary>
        private string PathOld = AppDomain.CurrentDomain.BaseDirectory + @"BlackBord\DataBlackBord.xml";
        /// <summary>
        /// Root of the old location. CopyOldPathToNewPath strips this prefix from each source path
        /// to rebuild the same relative path under dicpath1.
        /// </summary>
        private string dicpathOld = AppDomain.CurrentDomain.BaseDirectory + @"BlackBord\";

        /// <summary>
        /// Holds only a starting value. SaveBlackData, UpdateBlackData, DelteBlackpage,
        /// ChangeBlackPageName and SaveBlackDataEx each overwrite it with the folder they work in.
        /// UpdateBlackDataEx writes thumbnails to whatever value the last of them left.
        /// </summary>
        private string Path1 = AppDomain.CurrentDomain.BaseDirectory.Replace(@"\bin", @"\db");
        /// <summary>
        /// Per-user root for both schemes. Dated files go under year\month\ inside it, and
        /// SaveBlackDataEx stages its package sources directly in it.
        /// </summary>
        private string dicpath1 = AppDomain.CurrentDomain.BaseDirectory.Replace(@"\bin", @"\db") + @"BlackBord\";

        /// <summary>
        /// Working folder for packages. UnZip empties its files and extracts into it, and ZipFileDB
        /// writes each .dbb here before copying it out.
        /// </summary>
        private string CachePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\valtetro\DB\out\";

        /// <summary>
        /// 本地文件集合
        /// </summary>
        private List<string> FileLoaclList = new List<string>();

        /// <summary>
        /// 本地文件名称
        /// </summary>
        private string ReadFilepath;

        public static IntPtr MainHandle;
        /// <summary>
        /// Archive being built by ZipFileDB. It is disposed and set back to null after a successful
        /// save and copy.
        /// </summary>
        protected ZipFile zipfile = null;
        /// <summary>
        /// Running count of files seen by GetFileNum and XML files picked by UnZip. Nothing here
        /// resets it, so it keeps growing across calls.
        /// </summary>
        private int fileNum = 0;

        /// <summary>
        /// 用户ID
        /// </summary>
        public static string usetid;

        /// <summary>
        ///  只读资源文件路径
        /// </summary>
        public static string ReadZipFilepath = null;

        /// <summary>
        /// 新资源文件路径
        /// </summary>
        public static string NewFilepath = null;

        /// <summary>
        /// Path of the last package copy ZipFileDB made while ReadZipFilepath was null.
        /// UpdateBlackDataEx extracts from it, and ZipFileDB uses its folder when NewFilepath is
        /// null.
        /// </summary>
        public static string NewFileName = null;

        /// <summary>
        /// 主题名称
        /// </summary>
        public static string BBTitle = null;

        /// <summary>
        /// 获取本地的黑板列表
        /// </summary>
        /// <returns>黑板列表</returns>
        public List<BlackBordModel> GetBlackList()
        {
            List<BlackBordModel> BlackList = new List<BlackBordModel>();
            // Must be cleared first because GetFileNum only appends. Without this, a second call
            // would list every file twice.
            FileLoaclList.Clear();
            try
            {
                // Migration runs before the scan so that moved files are included in this listing.
                // Where the program does not run from a bin folder, the old folder holds the
                // per-user folder itself, and nothing is moved.
                if (!dicpath1.StartsWith(dicpathOld))
                    CopyOldPathToNewPath(dicpathOld);
                // Fills FileLoaclList with every path at any depth under dicpath1 that contains
                // ".xml". The returned count is not used here.
                GetFileNum(dicpath1);
                foreach (string str in FileLoaclList)
                {
                    if (System.IO.File.Exists(str))
                    {
                        XmlDocument xmlDocumentBlackBord = new XmlDocument();
                        // A null resolver stops the loader from fetching any external DTD or
                        // entity the file refers to.
                        xmlDocumentBlackBord.XmlResolver = null;
                        xmlDocumentBlackBord.Load(str);
                        // Each child of ROOT is one board, in the layout SaveBlackData writes:
                        // black(ID, name, index, DateTime) > page(index) > Shape(width, r, g, b,
                        // Frmwidth, Frmheight, typebrush) > point(X, Y).
                        foreach (XmlNode xmlblack in xmlDocumentBlackBord.DocumentElement.ChildNodes)
                        {
                            BlackBordModel item = new BlackBordModel();
                            item.ID = xmlblack.Attributes["ID"].Value;
                            // Any parseable date is normalised, so "2020/5/3 10:00" becomes
                            // "2020-05-03". That is the same string the writers use to name the
                            // day file.
                            item._SaveDate = Convert.ToDateTime(xmlblack.Attributes["DateTime"].Value).ToString("yyyy-MM-dd");
                            item.name = xmlblack.Attributes["name"].Value;
                            // A missing required attribute throws here. The outer catch then ends
                            // the whole scan and returns only the boards already added.
                            item.Index = Convert.ToInt32(xmlblack.Attributes["index"].Value);
                            item.IsSave = true;
                            foreach (XmlNode xmlpage in xmlblack.ChildNodes)
                            {
                                List<Shape> shapelist = new List<Shape>();
                                foreach (XmlNode xmlShape in xmlpage.ChildNodes)
                                {
                                    Shape shape = new Shape0();
                                    shape.Width = Convert.ToInt32(xmlShape.Attributes["width"].Value);
                                    shape.Color = Color.FromArgb(Convert.ToInt32(xmlShape.Attributes["r"].Value), Convert.ToInt32(xmlShape.Attributes["g"].Value), Convert.ToInt32(xmlShape.Attributes["b"].Value));
                                    // For a Shape without typebrush the attribute lookup gives
                                    // null and the access throws, so the stroke falls back to
                                    // "big".
                                    try
                                    {
                                        shape._typebrush = xmlShape.Attributes["typebrush"].Value;
                                    }
                                    catch (Exception ex)
                                    {
                                        shape._typebrush = "big";
                                    }
                                    // If either frame attribute is missing, both sizes end up 0. A
                                    // failure on Frmwidth lands in the catch, which also resets
                                    // the FrmHeight already read.
                                    try
                                    {
                                        shape.FrmHeight = Convert.ToInt32(xmlShape.Attributes["Frmheight"].Value);
                                        shape.FrmWidth = Convert.ToInt32(xmlShape.Attributes["Frmwidth"].Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        shape.FrmHeight = 0;
                                        shape.FrmWidth = 0;
                                    }
                                    List<Point> pointlist = new List<Point>();
                                    foreach (XmlNode xmlpoint in xmlShape.ChildNodes)
                                    {
                                        Point point = new Point(Convert.ToInt32(xmlpoint.Attributes["X"].Value), Convert.ToInt32(xmlpoint.Attributes["Y"].Value));
                                        pointlist.Add(point);
                                    }
                                    shape._points = pointlist;
                                    shapelist.Add(shape);
                                }
                                // The same list object goes into both Dicpagelist and
                                // DicpagelistOld, so editing a page's list in place changes both.
                                item.Dicpagelist.Add(Convert.ToInt32(xmlpage.Attributes["index"].Value), shapelist);
                                item.DicpagelistOld.Add(Convert.ToInt32(xmlpage.Attributes["index"].Value), shapelist);
                                try
                                {
                                    // A thumbnail sits beside the XML file and is named from the
                                    // board ID, "&" and the page index. For board 42, page 3, that
                                    // is ...\2020\5\42&3.data.
                                    string thumpath = str.Substring(0, str.LastIndexOf("\\")) + @"\" + item.ID + "&" + xmlpage.Attributes["index"].Value + ".data";
                                    if (System.IO.File.Exists(thumpath))
                                    {
                                        // A page with no strokes keeps no thumbnail, so a leftover
                                        // file is deleted instead of loaded. The surrounding try
                                        // stops a failed read or delete from dropping the board.
                                        if (shapelist.Count > 0)
                                        {
                                            item.DicthumImage.Add(Convert.ToInt32(xmlpage.Attributes["index"].Value), GetThumByFile(thumpath));
                                        }
                                        else
                                        {
                                            System.IO.File.Delete(thumpath);
                                        }
                                    }
                                }
                                catch (Exception ex) { }
                            }
                            
                            BlackList.Add(item);
                        }
                    }
                }
            }
            catch
            { }

            // Never null. The list is empty when the folder is missing or nothing could be parsed.
            return BlackList;
        }

        /// <summary>
        /// Moves every file from the old folder to the same place under the per-user folder, so
        /// bin\BlackBord\2020\5\x.xml goes to db\BlackBord\user\2020\5\x.xml, recursing into
        /// subfolders.
        /// </summary>
        private void CopyOldPathToNewPath(string srcPath)
        {
            try
            {
                if (Directory.Exists(srcPath))
                {
                    // Subfolders are handled by recursion as they are met. Any exception jumps to
                    // the single catch and ends the whole remaining move, so files already moved
                    // stay in the new place and the rest stay in the old one.
                    foreach (string file in Directory.GetFileSystemEntries(srcPath))
                    {
                        if (Directory.Exists(file))
                        {
                            CopyOldPathToNewPath(file);
                        }
                        else
                        {
                            // The target folder is created per file, not per folder, so an old
                            // folder with no files leaves no empty copy under dicpath1.
                            if (!Directory.Exists(dicpath1 + srcPath.Substring(dicpathOld.Length)))
                            {
                                Directory.CreateDirectory(dicpath1 + srcPath.Substring(dicpathOld.Length));
                            }
                            // File.Copy without overwrite throws if the target already exists,
                            // which stops the move at this file. The source is deleted only after
                            // a successful copy.
                            System.IO.File.Copy(file, dicpath1 + file.Substring(dicpathOld.Length));
                            System.IO.File.Delete(file);
                        }
                    }
                    // Deletes the emptied source folder. Directory.Delete without recursion throws
                    // on a folder that still has entries.
                    Directory.Delete(srcPath);
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Walks srcPath depth first. It counts every file into fileNum and appends XML paths to
        /// FileLoaclList. The returned total includes counts from earlier calls, and an error ends
        /// the walk silently while keeping what was gathered.
        /// </summary>
        public int GetFileNum(string srcPath)
        {
            try
            {
                if (Directory.Exists(srcPath))//Checking it's folder or file
                {
                    foreach (string file in Directory.GetFileSystemEntries(srcPath)) //if it's folder, access all sub folders
                    {
                        if (Directory.Exists(file))
                        {
                            GetFileNum(file);
                        }
                        else
                        {
                            fileNum++;
                            // This is a case-sensitive substring test: "a.xml.bak" is picked up,
                            // but "A.XML" is not.
                            if (file.Contains(".xml"))
                            {
                                FileLoaclList.Add(file);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
            return fileNum;
        }

        /// <summary>
        /// 将新建的黑板的信息存储到Xml中
        /// </summary>
        /// <param name="model">黑板实体</param>
        /// <returns>存储是否成功</returns>
        public bool SaveBlackData(BlackBordModel model)
        {
            bool isSview = false;
            try
            {
                // The date decides the folder and file. A _SaveDate of "2020-05-03" gives
                // dicpath1\2020\5\ (Month has no leading zero) and the file
                // 2020-05-03DataBlackBord.xml, so all boards saved on one day share one file.
                string year = Convert.ToDateTime(model._SaveDate).ToString("yyyy");
                string month = Convert.ToDateTime(model._SaveDate).Month.ToString();

                if (!System.IO.Directory.Exists(dicpath1))
                {
                    System.IO.Directory.CreateDirectory(dicpath1);
                }

                if (!System.IO.Directory.Exists(dicpath1 + year + "\\"))
                {
                    System.IO.Directory.CreateDirectory(dicpath1 + year + "\\");
                }

                if (!System.IO.Directory.Exists(dicpath1 + year + "\\" + month + "\\"))
                {
                    System.IO.Directory.CreateDirectory(dicpath1 + year + "\\" + month + "\\");
                }
                Path1 = dicpath1 + year + "\\" + month + "\\";


                //当前日期文件已存在
                if (System.IO.File.Exists(Path1 + model._SaveDate + "DataBlackBord.xml"))
                {
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();
                    xmlDocumentBlackBord.XmlResolver = null;
                    xmlDocumentBlackBord.Load(Path1 + model._SaveDate + "DataBlackBord.xml");    //把用户原始数据读出来到xmlDocumentBlackBord中
                    XmlNode root = xmlDocumentBlackBord.SelectSingleNode("ROOT");                //遍历XML文件中的所有节点
                    XmlElement xmlelementblack = xmlDocumentBlackBord.CreateElement("", "black", ""); //创建黑板属性
                    xmlelementblack.SetAttribute("ID", model.ID);               //创建属性ID
                    xmlelementblack.SetAttribute("name", model.name);           //创建属性name
                    xmlelementblack.SetAttribute("index", model.Index.ToString());        //创建属性index
                    xmlelementblack.SetAttribute("DateTime", model._SaveDate);

                    // The page index written is the loop counter 0..Count-1, and Dicpagelist[i]
                    // and DicthumImage[i] are looked up by that same i. The model must therefore
                    // hold its pages under exactly those indexes.
                    for (int i = 0; i < model.Dicpagelist.Count; i++)
                    {
                        // Thumbnails are written for all pages or none. Once DicthumImage has any
                        // entry, a missing entry for some page throws, and the catch turns the
                        // whole save into false.
                        if (model.DicthumImage.Count > 0)
                        {
                            string thumpath = Path1 + model.ID + "&" + i + ".data";
                            // CreateThum overwrites an existing file of the same name.
                            this.CreateThum(thumpath, model.DicthumImage[i]);
                        }
                        XmlElement xmlelementpage = xmlDocumentBlackBord.CreateElement("", "page", ""); ;
                        xmlelementpage.SetAttribute("index", i.ToString());
                        xmlelementblack.AppendChild(xmlelementpage);

                        for (int j = 0; j < model.Dicpagelist[i].Count; j++)
                        {
                            XmlElement xmleShape = xmlDocumentBlackBord.CreateElement("", "Shape", "");
                            xmleShape.SetAttribute("width", model.Dicpagelist[i][j].Width.ToString());
                            xmleShape.SetAttribute("r", model.Dicpagelist[i][j].Color.R.ToString());
                            xmleShape.SetAttribute("g", model.Dicpagelist[i][j].Color.G.ToString());
                            xmleShape.SetAttribute("b", model.Dicpagelist[i][j].Color.B.ToString());
                            xmleShape.SetAttribute("Frmwidth", model.Dicpagelist[i][j].FrmWidth.ToString());
                            xmleShape.SetAttribute("Frmheight", model.Dicpagelist[i][j].FrmHeight.ToString());
                            xmleShape.SetAttribute("typebrush", model.Dicpagelist[i][j]._typebrush.ToString());
                            
                            for (int n = 0; n < model.Dicpagelist[i][j]._points.Count; n++)
                            {
                                XmlElement xmlepoint = xmlDocumentBlackBord.CreateElement("", "point", "");
                                xmlepoint.SetAttribute("X", model.Dicpagelist[i][j]._points[n].X.ToString());
                                xmlepoint.SetAttribute("Y", model.Dicpagelist[i][j]._points[n].Y.ToString());
                                xmleShape.AppendChild(xmlepoint);
                            }
                            xmlelementpage.AppendChild(xmleShape);
                        }
                    }
                    // The board joins ROOT only after its whole subtree is built, and the file is
                    // saved after that. A throw midway therefore leaves the XML on disk unchanged,
                    // though any thumbnails already written stay.
                    root.AppendChild(xmlelementblack);
                    xmlDocumentBlackBord.Save(Path1 + model._SaveDate + "DataBlackBord.xml");  //保存新加黑板数据
                    isSview = true;
                }
                else //没有记录当前日的记录
                {
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();                  //创建Xml
                    // Creates the <?xml version="1.0"?> header. It is appended before ROOT because
                    // a declaration must come first in the document.
                    XmlNode root = xmlDocumentBlackBord.CreateNode(XmlNodeType.XmlDeclaration, "", "");  //创建XML头
                    xmlDocumentBlackBord.AppendChild(root);
                    XmlElement rootelement = xmlDocumentBlackBord.CreateElement("", "ROOT", ""); //创建root属性
                    xmlDocumentBlackBord.AppendChild(rootelement);
                    XmlElement xmlelementblack = xmlDocumentBlackBord.CreateElement("", "black", "");
                    rootelement.AppendChild(xmlelementblack);
                    xmlelementblack.SetAttribute("ID", model.ID);
                    xmlelementblack.SetAttribute("name", model.name);
                    xmlelementblack.SetAttribute("index", model.Index.ToString());
                    xmlelementblack.SetAttribute("DateTime", model._SaveDate);

                    for (int i = 0; i < model.Dicpagelist.Count; i++)
                    {
                        if (model.DicthumImage.Count > 0)
                        {
                            string thumpath = Path1 + model.ID + "&" + i + ".data";
                            this.CreateThum(Path1 + model.ID + "&" + i + ".data", model.DicthumImage[i]);
                        }
                        XmlElement xmlelementpage = xmlDocumentBlackBord.CreateElement("", "page", ""); ;
                        xmlelementpage.SetAttribute("index", i.ToString());
                        xmlelementblack.AppendChild(xmlelementpage);

                        for (int j = 0; j < model.Dicpagelist[i].Count; j++)
                        {
                            XmlElement xmleShape = xmlDocumentBlackBord.CreateElement("", "Shape", "");
                            xmleShape.SetAttribute("width", model.Dicpagelist[i][j].Width.ToString());
                            xmleShape.SetAttribute("r", model.Dicpagelist[i][j].Color.R.ToString());
                            xmleShape.SetAttribute("g", model.Dicpagelist[i][j].Color.G.ToString());
                            xmleShape.SetAttribute("b", model.Dicpagelist[i][j].Color.B.ToString());
                            xmleShape.SetAttribute("Frmwidth", model.Dicpagelist[i][j].FrmWidth.ToString());
                            xmleShape.SetAttribute("Frmheight", model.Dicpagelist[i][j].FrmHeight.ToString());
                            xmleShape.SetAttribute("typebrush", model.Dicpagelist[i][j]._typebrush.ToString());
                            for (int n = 0; n < model.Dicpagelist[i][j]._points.Count; n++)
                            {
                                XmlElement xmlepoint = xmlDocumentBlackBord.CreateElement("", "point", "");
                                xmlepoint.SetAttribute("X", model.Dicpagelist[i][j]._points[n].X.ToString());
                                xmlepoint.SetAttribute("Y", model.Dicpagelist[i][j]._points[n].Y.ToString());
                                xmleShape.AppendChild(xmlepoint);
                            }
                            xmlelementpage.AppendChild(xmleShape);
                        }
                    }
                    // Saving here creates the day file. Together with the branch above, this gives
                    // each date exactly one file per user folder.
                    xmlDocumentBlackBord.Save(Path1 + model._SaveDate + "DataBlackBord.xml");
                    isSview = true;
                }
            }
            catch
            { }
            // True only after the file was saved. Any exception, including an unparseable
            // _SaveDate, leaves it false.
            return isSview;
        }

        /// <summary>
        /// 新建之后更新黑板数据
        /// </summary>
        /// <param name="model">黑板实体</param>
        /// <returns>更新成功或失败</returns>
        public bool UpdateBlackData(BlackBordModel model)
        {
            bool issave = false;
            try
            {
                string year = Convert.ToDateTime(model._SaveDate).ToString("yyyy");
                string month = Convert.ToDateTime(model._SaveDate).Month.ToString();
                Path1 = dicpath1 + @"\" + year + "\\" + month + "\\";
                // A missing day file returns false without creating anything, so updates apply
                // only to boards SaveBlackData stored under the same date.
                if (System.IO.File.Exists(Path1 + model._SaveDate + "DataBlackBord.xml"))
                {
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();
                    xmlDocumentBlackBord.XmlResolver = null;
                    xmlDocumentBlackBord.Load(Path1 + model._SaveDate + "DataBlackBord.xml");      //把用户原始数据读出来到xmlDocumentBlackBord中

                    //找到并且删除要更改的黑板节点
                    XmlNode xmlelement = xmlDocumentBlackBord.SelectSingleNode("/ROOT/black[@ID='" + model.ID + "']");         //a节点
                    // If no board has this ID, the node is null, RemoveChild throws and the method
                    // returns false. With duplicate IDs, only the first match is removed.
                    xmlDocumentBlackBord.DocumentElement.RemoveChild(xmlelement);

                    XmlNode root = xmlDocumentBlackBord.SelectSingleNode("ROOT");                  //遍历XML文件中的所有节点
                    XmlElement xmlClementblack = xmlDocumentBlackBord.CreateElement("", "black", "");  //创建黑板属性
                    xmlClementblack.SetAttribute("ID", model.ID);               //创建ID属性
                    xmlClementblack.SetAttribute("name", model.name);           //创建name属性
                    xmlClementblack.SetAttribute("index", model.Index.ToString());        //创建index属性
                    xmlClementblack.SetAttribute("DateTime", model._SaveDate);

                    for (int i = 0; i < model.Dicpagelist.Count; i++)
                    {
                        if (model.DicthumImage.Count > 0)
                        {
                            string thumpath = Path1 + model.ID + "&" + i + ".data";
                            this.CreateThum(thumpath, model.DicthumImage[i]);
                        }
                        XmlElement xmlelementpage = xmlDocumentBlackBord.CreateElement("", "page", ""); ;   //创建黑板子属性
                        xmlelementpage.SetAttribute("index", i.ToString());
                        xmlClementblack.AppendChild(xmlelementpage);
                        for (int j = 0; j < model.Dicpagelist[i].Count; j++)
                        {
                            XmlElement xmleShape = xmlDocumentBlackBord.CreateElement("", "Shape", "");
                            xmleShape.SetAttribute("width", model.Dicpagelist[i][j].Width.ToString());
                            xmleShape.SetAttribute("r", model.Dicpagelist[i][j].Color.R.ToString());
                            xmleShape.SetAttribute("g", model.Dicpagelist[i][j].Color.G.ToString());
                            xmleShape.SetAttribute("b", model.Dicpagelist[i][j].Color.B.ToString());
                            xmleShape.SetAttribute("Frmwidth", model.Dicpagelist[i][j].FrmWidth.ToString());
                            xmleShape.SetAttribute("Frmheight", model.Dicpagelist[i][j].FrmHeight.ToString());
                            xmleShape.SetAttribute("typebrush", model.Dicpagelist[i][j]._typebrush.ToString());
                            for (int n = 0; n < model.Dicpagelist[i][j]._points.Count; n++)
                            {
                                XmlElement xmlepoint = xmlDocumentBlackBord.CreateElement("", "point", "");
                                xmlepoint.SetAttribute("X", model.Dicpagelist[i][j]._points[n].X.ToString());
                                xmlepoint.SetAttribute("Y", model.Dicpagelist[i][j]._points[n].Y.ToString());
                                xmleShape.AppendChild(xmlepoint);
                            }
                            xmlelementpage.AppendChild(xmleShape);
                        }
                    }
                    // The rebuilt board goes to the end of ROOT, so after an update GetBlackList
                    // lists it after the other boards of that day.
                    root.AppendChild(xmlClementblack);
                    xmlDocumentBlackBord.Save(Path1 + model._SaveDate + "DataBlackBord.xml");                        //保存新更新的数据
                    issave = true;
                }

            }
            catch
            { }

            return issave;
        }

        /// <summary>
        /// 从本地的xml中删除特定的blackbord
        /// </summary>
        /// <param name="model">要删除的黑板实体</param>
        /// <returns>删除成功或失败</returns>
        public bool DelteBlackpage(BlackBordModel model)
        {
            bool isdelete = false;
            try
            {
                string year = Convert.ToDateTime(model._SaveDate).ToString("yyyy");
                string month = Convert.ToDateTime(model._SaveDate).Month.ToString();
                Path1 = dicpath1 + @"\" + year + "\\" + month + "\\";

                if (System.IO.File.Exists(Path1 + model._SaveDate + "DataBlackBord.xml"))
                {
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();
                    xmlDocumentBlackBord.XmlResolver = null;
                    xmlDocumentBlackBord.Load(Path1 + model._SaveDate + "DataBlackBord.xml");      //把用户原始数据读出来到xmlDocumentBlackBord中
                    //找到并且删除黑板节点
                    XmlNode xmlelement = xmlDocumentBlackBord.SelectSingleNode("/ROOT/black[@ID='" + model.ID + "']");
                    // Uses the same lookup as UpdateBlackData: an unknown ID throws and returns
                    // false before anything is saved.
                    xmlDocumentBlackBord.DocumentElement.RemoveChild(xmlelement);
                    xmlDocumentBlackBord.Save(Path1 + model._SaveDate + "DataBlackBord.xml");
                    // Only thumbnails whose keys are in the model's DicthumImage are removed. Each
                    // delete has its own catch, so one locked file neither stops the rest nor
                    // changes the result.
                    foreach (int key in model.DicthumImage.Keys)
                    {
                        try
                        {
                            if (System.IO.File.Exists(Path1 + model.ID + "&" + key + ".data"))
                            {
                                System.IO.File.Delete(Path1 + model.ID + "&" + key + ".data");
                            }
                        }
                        catch (Exception ex) { }

                    }
                    isdelete = true;
                }
            }
            catch
            { }
            return isdelete;
        }

        /// <summary>
        /// 改黑板的名称
        /// </summary>
        /// <param name="model">需要改变的黑板实体</param>
        /// <param name="name">需要改变的名称</param>
        /// <returns>修改是否成功</returns>
        public bool ChangeBlackPageName(BlackBordModel model, string name)
        {
            bool pageisname = false;
            try
            {
                string year = Convert.ToDateTime(model._SaveDate).ToString("yyyy");
                string month = Convert.ToDateTime(model._SaveDate).Month.ToString();
                Path1 = dicpath1 + @"\" + year + "\\" + month + "\\";
                if (System.IO.File.Exists(Path1 + model._SaveDate + "DataBlackBord.xml"))
                {
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();
                    xmlDocumentBlackBord.XmlResolver = null;
                    xmlDocumentBlackBord.Load(Path1 + model._SaveDate + "DataBlackBord.xml");      //把用户原始数据读出来到xmlDocumentBlackBord中

                    //找到并且修改黑板节点
                    XmlNode xmlelement = xmlDocumentBlackBord.SelectSingleNode("/ROOT/black[@ID='" + model.ID + "']");
                    (xmlelement.Attributes["name"]).Value = name;
                    // Only the name attribute changes, and the model's own name is left as it was.
                    // An unknown ID or a board without that attribute throws before this save and
                    // returns false.
                    xmlDocumentBlackBord.Save(Path1 + model._SaveDate + "DataBlackBord.xml");
                    pageisname = true;

                }
            }
            catch
            { }
            return pageisname;
        }

        /// <summary>
        /// 查看当前目录空间大小
        /// </summary>
        /// <returns>是否大于500M</returns>
        public bool GetSpageSize()
        {
            bool isgx500meg = false;
            long filespace = 0; //字节
            // A missing folder counts as 0 bytes.
            if (System.IO.Directory.Exists(dicpath1))
                filespace = FileSize(dicpath1);

            // The threshold is 495 MiB, which is 519,045,120 bytes. Exactly 519,045,120 / 1024 /
            // 1024 = 495.0 returns true, and one byte less returns false. Errors from FileSize are
            // not caught here and reach the caller.
            if (filespace / 1024.0 / 1024.0 >= 495) //m
            {
                isgx500meg = true;
            }
            return isgx500meg;
        }

        //获取文件大小属性

        private long FileSize(string filePath)
        {
            long temp = 0;
            // Any path that is not an existing file is treated as a folder and summed recursively.
            // GetFileSystemEntries throws if the path is neither a file nor a folder.
            if (System.IO.File.Exists(filePath) == false)
            {
                string[] filePathImg = System.IO.Directory.GetFileSystemEntries(filePath);
                foreach (string fileSon in filePathImg)
                {
                    //遍历文件夹
                    temp += FileSize(fileSon);
                }

            }
            else
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                return fileInfo.Length;
            }
            return temp;
        }

        private void CreateThum(string thumpath, byte[] image)
        {
            FileStream writefile = null;
            try
            {
                // FileMode.Create truncates an existing thumbnail, so a page saved again keeps
                // only its new bytes.
                writefile = new FileStream(thumpath, FileMode.Create);
                writefile.Write(image, 0, image.Length);
                writefile.Flush();
                writefile.Close();
            }
            catch (Exception e)
            {
                writefile.Flush();
                writefile.Close();
            }
        }

        private byte[] GetThumByFile(string thumpath)
        {
            // Callers check File.Exists first. The buffer is sized from the file length and filled
            // by one Read call.
            FileStream readfile = new FileStream(thumpath, System.IO.FileMode.OpenOrCreate);
            byte[] readimage = new byte[readfile.Length];
            readfile.Read(readimage, 0, readimage.Length);
            readfile.Flush();
            readfile.Close();
            return readimage;
        }

        /// <summary>
        /// 解压到指定文件夹
        /// </summary>
        /// <param name="file">压缩包文件全路径</param>
        /// <param name="dir">解压到指定目录</param>
        /// <returns></returns>
        private bool UnpackFiles(String file, String dir)
        {
            try
            {
                if (!File.Exists(file))
                {
                    // A missing archive, including a null path, returns false before dir is
                    // touched.
                    return false;
                }
    
                //检查目录,如果以\丢失则补上
                dir = dir.Replace("/", @"\");
                if (!dir.EndsWith(@"\"))
                    dir += @"\";
                dir = Path.GetFullPath(dir);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
    
                //建立ZIP文件读取流
                ZipInputStream s = new ZipInputStream(File.OpenRead(file));
                ZipEntry theEntry;
    
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Entries that resolve outside dir are skipped. With dir C:\c\out\, an entry
                    // "..\a.xml" resolves to C:\c\a.xml and is not written.
                    string targetPath = Path.GetFullPath(Path.Combine(dir, theEntry.FileName));
                    if (!targetPath.StartsWith(dir, StringComparison.OrdinalIgnoreCase))
                        continue;
                    string directoryName = Path.GetDirectoryName(theEntry.FileName);
                    string fileName = Path.GetFileName(theEntry.FileName);
                    // An entry with a folder part gets that folder created under dir first. An
                    // entry ending in a separator has an empty file name and creates only the
                    // folder.
                    if (directoryName != String.Empty)
                        Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                    if (fileName != String.Empty)
                    {
                        FileStream streamWriter = File.Create(targetPath);
                        // Copies the current entry in 2 KB chunks until Read returns 0, which
                        // marks the end of that entry, not of the archive.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
                s.Close();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        private bool ZipFileDB(List<string> FileList, String ZipedFile)
        {
            try
            {
                zipfile = new ZipFile();
                if (File.Exists(ZipedFile))
                {
                    File.Delete(ZipedFile);
                }
                foreach (string Filepath in FileList)
                {
                    if (File.Exists(Filepath))
                    {
                        System.IO.FileInfo Fileinfo = new FileInfo(Filepath);
                        // Each existing file is stored at the archive root under its own name, so
                        // extracting into CachePath puts it directly there. Paths that do not
                        // exist are skipped.
                        zipfile.AddFile(Filepath, "");
                    }
                }
                zipfile.Save(ZipedFile);

                // Exactly one copy is made: over ReadZipFilepath when it is set, otherwise into
                // the folder chosen below.
                if (ReadZipFilepath != null)
                {
                    System.IO.File.Copy(ZipedFile, ReadZipFilepath, true);
                }
                else
                {
                    // NewFilepath wins and must end with a separator, since it is joined directly
                    // to the file name. If it is null, NewFileName's folder is used. Example: with
                    // NewFileName D:\b\old.dbb and ZipedFile ...\out\Math_42.dbb, the copy goes to
                    // D:\b\Math_42.dbb, which becomes NewFileName. If both are null, the target is
                    // the bare file name, relative to the current directory.
                    string newDir = (NewFilepath == null && NewFileName != null) ? Path.GetDirectoryName(NewFileName) + "\\" : NewFilepath;
                    System.IO.File.Copy(ZipedFile, newDir + Path.GetFileName(ZipedFile), true);
                    NewFileName = newDir + Path.GetFileName(ZipedFile);
                }
                zipfile.Dispose();
                zipfile = null;
            }
            catch
            {
                return false;
            }

            // True only after both the save and the copy succeeded.
            return true;
        }

        /// <summary>
        /// Deletes every file under srcPath at any depth but keeps the folders. Errors are not
        /// caught here.
        /// </summary>
        private void DeleteCacheTempFile(string srcPath)
        {
            if (System.IO.Directory.Exists(srcPath))
            {
                foreach (string file in System.IO.Directory.GetFileSystemEntries(srcPath))
                {
                    if (System.IO.Directory.Exists(file))
                    {
                        DeleteCacheTempFile(file);
                    }
                    else
                    {
                        System.IO.File.Delete(file);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the cache contents with one package and points ReadFilepath at the XML file
        /// found at its top level. If there are several, the one enumerated last wins.
        /// </summary>
        private bool UnZip(string zipfilepath)
        {
            try
            {
                // Emptying the cache first stops files left from a previous package from being
                // taken as this package's XML.
                DeleteCacheTempFile(CachePath);
                if (!Directory.Exists(this.CachePath))
                {
                    System.IO.Directory.CreateDirectory(this.CachePath);
                }
                // The result of UnpackFiles is ignored. If nothing was extracted, ReadFilepath
                // keeps its earlier value and the method still returns true.
                UnpackFiles(zipfilepath, CachePath);
                if (Directory.Exists(CachePath))
                {
                    foreach (string file in Directory.GetFileSystemEntries(CachePath))
                    {
                        if (!Directory.Exists(file))
                        {
                            // Only top-level files are checked, which matches ZipFileDB storing
                            // every file at the archive root.
                            if (file.Contains(".xml"))
                            {
                                ReadFilepath = file;
                                fileNum++;
                            }
                        }
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        #region 新压缩包管理黑板页

        /// <summary>
        /// 获取本地的黑板列表
        /// </summary>
        /// <returns>黑板列表</returns>
        public List<BlackBordModel> GetBlackListEx()
        {
            // UnZip's result is ignored. The ReadFilepath check below alone decides whether
            // anything is read.
            UnZip(ReadZipFilepath);
            List<BlackBordModel> BlackList = new List<BlackBordModel>();
            FileLoaclList.Clear();
            try
            {
                if (ReadFilepath != null && File.Exists(ReadFilepath))
                {
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();
                    xmlDocumentBlackBord.XmlResolver = null;
                    xmlDocumentBlackBord.Load(ReadFilepath);
                    foreach (XmlNode xmlblack in xmlDocumentBlackBord.DocumentElement.ChildNodes)
                    {
                        BlackBordModel item = new BlackBordModel();
                        item.ID = xmlblack.Attributes["ID"].Value;
                        item._SaveDate = Convert.ToDateTime(xmlblack.Attributes["DateTime"].Value).ToString("yyyy-MM-dd");
                        // The name comes from BBTitle, set by SaveBlackDataEx, not from the name
                        // attribute, so every board read from the package gets the same title.
                        item.name = BBTitle;
                        item.Index = Convert.ToInt32(xmlblack.Attributes["index"].Value);
                        item.IsSave = true;

                        foreach (XmlNode xmlpage in xmlblack.ChildNodes)
                        {
                            List<Shape> shapelist = new List<Shape>();
                            foreach (XmlNode xmlShape in xmlpage.ChildNodes)
                            {
                                Shape shape = new Shape0();
                                shape.Width = Convert.ToInt32(xmlShape.Attributes["width"].Value);
                                shape.Color = Color.FromArgb(Convert.ToInt32(xmlShape.Attributes["r"].Value), Convert.ToInt32(xmlShape.Attributes["g"].Value), Convert.ToInt32(xmlShape.Attributes["b"].Value));
                                try
                                {
                                    shape._typebrush = xmlShape.Attributes["typebrush"].Value;
                                }
                                catch (Exception ex)
                                {
                                    shape._typebrush = "big";
                                }

                                // Unlike GetBlackList, missing frame sizes have no fallback here.
                                // The throw reaches the outer catch and ends the listing.
                                shape.FrmHeight = Convert.ToInt32(xmlShape.Attributes["Frmheight"].Value);
                                shape.FrmWidth = Convert.ToInt32(xmlShape.Attributes["Frmwidth"].Value);
                                List<Point> pointlist = new List<Point>();
                                foreach (XmlNode xmlpoint in xmlShape.ChildNodes)
                                {
                                    Point point = new Point(Convert.ToInt32(xmlpoint.Attributes["X"].Value), Convert.ToInt32(xmlpoint.Attributes["Y"].Value));
                                    pointlist.Add(point);
                                }
                                shape._points = pointlist;
                                shapelist.Add(shape);
                            }
                            item.Dicpagelist.Add(Convert.ToInt32(xmlpage.Attributes["index"].Value), shapelist);
                            item.DicpagelistOld.Add(Convert.ToInt32(xmlpage.Attributes["index"].Value), shapelist);
                            try
                            {
                                // Thumbnails are looked up beside the extracted XML, in CachePath,
                                // under the same ID&index.data names the package was built with.
                                string thumpath = ReadFilepath.Substring(0, ReadFilepath.LastIndexOf("\\")) + @"\" + item.ID + "&" + xmlpage.Attributes["index"].Value + ".data";
                                if (File.Exists(thumpath))
                                {
                                    if (shapelist.Count > 0)
                                    {
                                        item.DicthumImage.Add(Convert.ToInt32(xmlpage.Attributes["index"].Value), GetThumByFile(thumpath));
                                    }
                                    else
                                    {
                                        File.Delete(thumpath);
                                    }
                                }
                            }
                            catch (Exception ex) { }
                        }
                        BlackList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return BlackList;
        }

        /// <summary>
        /// 将新建的黑板的信息存储到XML压缩包中
        /// </summary>
        /// <param name="model">黑板实体</param>
        /// <returns>存储是否成功</returns>
        public bool SaveBlackDataEx(BlackBordModel model)
        {
            bool isSview = false;
            try
            {
                List<string> filezip = new List<string>();
                // Sources are staged in the per-user folder itself, not in a dated subfolder.
                Path1 = dicpath1;
                // If an XML file for this ID is already staged, the call returns true without
                // writing or packing anything.
                if (File.Exists(Path1 + model.ID + "_DataBlackBord.xml"))
                    return true;
                if (!Directory.Exists(dicpath1))
                {
                    Directory.CreateDirectory(dicpath1);
                }
                if (!Directory.Exists(CachePath))
                {
                    Directory.CreateDirectory(CachePath);
                }
                XmlDocument xmlDocumentBlackBord = new XmlDocument();                  //创建Xml
                XmlNode root = xmlDocumentBlackBord.CreateNode(XmlNodeType.XmlDeclaration, "", "");  //创建XML头
                xmlDocumentBlackBord.AppendChild(root);
                XmlElement rootelement = xmlDocumentBlackBord.CreateElement("", "ROOT", ""); //创建root属性
                xmlDocumentBlackBord.AppendChild(rootelement);
                XmlElement xmlelementblack = xmlDocumentBlackBord.CreateElement("", "black", "");
                rootelement.AppendChild(xmlelementblack);
                xmlelementblack.SetAttribute("ID", model.ID);
                xmlelementblack.SetAttribute("name", model.name);
                // BBTitle keeps this name for later GetBlackListEx calls, which apply it to every
                // board read from a package.
                BBTitle = model.name;
                xmlelementblack.SetAttribute("index", model.Index.ToString());
                xmlelementblack.SetAttribute("DateTime", model._SaveDate);

                for (int i = 0; i < model.Dicpagelist.Count; i++)
                {
                    if (model.DicthumImage.Count > 0)
                    {
                        // Each thumbnail is staged in dicpath1 and queued for the package. Its
                        // ID&index.data name is what GetBlackListEx looks for after extraction.
                        string thumpath = Path1 +model.ID + "&" + i + ".data";
                        this.CreateThum(thumpath, model.DicthumImage[i]);
                        filezip.Add(thumpath);
                    }
                    XmlElement xmlelementpage = xmlDocumentBlackBord.CreateElement("", "page", ""); ;
                    xmlelementpage.SetAttribute("index", i.ToString());
                    xmlelementblack.AppendChild(xmlelementpage);

                    for (int j = 0; j < model.Dicpagelist[i].Count; j++)
                    {
                        XmlElement xmleShape = xmlDocumentBlackBord.CreateElement("", "Shape", "");
                        xmleShape.SetAttribute("width", model.Dicpagelist[i][j].Width.ToString());
                        xmleShape.SetAttribute("r", model.Dicpagelist[i][j].Color.R.ToString());
                        xmleShape.SetAttribute("g", model.Dicpagelist[i][j].Color.G.ToString());
                        xmleShape.SetAttribute("b", model.Dicpagelist[i][j].Color.B.ToString());
                        xmleShape.SetAttribute("Frmwidth", model.Dicpagelist[i][j].FrmWidth.ToString());
                        xmleShape.SetAttribute("Frmheight", model.Dicpagelist[i][j].FrmHeight.ToString());
                        xmleShape.SetAttribute("typebrush", model.Dicpagelist[i][j]._typebrush.ToString());
                        for (int n = 0; n < model.Dicpagelist[i][j]._points.Count; n++)
                        {
                            XmlElement xmlepoint = xmlDocumentBlackBord.CreateElement("", "point", "");
                            xmlepoint.SetAttribute("X", model.Dicpagelist[i][j]._points[n].X.ToString());
                            xmlepoint.SetAttribute("Y", model.Dicpagelist[i][j]._points[n].Y.ToString());
                            xmleShape.AppendChild(xmlepoint);
                        }
                        xmlelementpage.AppendChild(xmleShape);
                    }
                }
                xmlDocumentBlackBord.Save(Path1 + model.ID + "_DataBlackBord.xml");
                filezip.Add(Path1 + model.ID + "_DataBlackBord.xml");
                // The package is named from the name, "_" and the ID. A board "Math" with ID 42
                // becomes CachePath\Math_42.dbb holding 42_DataBlackBord.xml plus 42&0.data,
                // 42&1.data and so on. A failed zip returns false and leaves the staged files in
                // place.
                if (!ZipFileDB(filezip, CachePath + model.name + "_" + model.ID + ".dbb"))
                    return false;
                // Staged sources are removed once they are packed. A failed delete is only logged
                // and does not change the result.
                foreach (string filep in filezip)
                {
                    if (System.IO.File.Exists(filep))
                    {
                        try
                        {
                            System.IO.File.Delete(filep);
                        }
                        catch (Exception ex)
                        {
                            _logger.Info(ex.Message + " " + ex.StackTrace);
                        }
                    }
                }
                // Points at where the XML will land when this package is extracted into CachePath.
                // The file exists there only after an UnZip, such as the one UpdateBlackDataEx
                // does from NewFileName.
                ReadFilepath = CachePath + model.ID + "_DataBlackBord.xml";
                // With NewFilepath cleared, later ZipFileDB copies made while ReadZipFilepath is
                // null go beside NewFileName, which ZipFileDB may just have set.
                NewFilepath = null;
                isSview = true;
            }
            catch(Exception ex)
            {
                _logger.Info(ex.Message + " " + ex.StackTrace);
            }
            return isSview;
        }

        /// <summary>
        /// 新建之后更新黑板数据
        /// </summary>
        /// <param name="model">黑板实体</param>
        /// <returns>更新成功或失败</returns>
        public bool UpdateBlackDataEx(BlackBordModel model)
        {
            bool issave = false;
            try
            {
                List<string> filezip = new List<string>();
                // Extracting the last copied package again refreshes CachePath and ReadFilepath,
                // so edits apply to the newest saved version. With NewFileName null, the current
                // ReadFilepath is edited as it is.
                if (NewFileName != null)
                {
                    UnZip(NewFileName);
                }
                // Without an extracted XML file, including a null ReadFilepath, the method returns
                // false and writes nothing.
                if (File.Exists(ReadFilepath))
                {
                    if (!System.IO.Directory.Exists(dicpath1))
                    {
                        System.IO.Directory.CreateDirectory(dicpath1);
                    }
                    if (!System.IO.Directory.Exists(CachePath))
                    {
                        System.IO.Directory.CreateDirectory(CachePath);
                    }
                    XmlDocument xmlDocumentBlackBord = new XmlDocument();
                    xmlDocumentBlackBord.XmlResolver = null;
                    xmlDocumentBlackBord.Load(ReadFilepath);      //把用户原始数据读出来到xmlDocumentBlackBord中

                    //找到并且删除要更改的黑板节点
                    XmlNode xmlelement = xmlDocumentBlackBord.SelectSingleNode("/ROOT/black[@ID='" + model.ID + "']");         //a节点
                    // An unknown ID makes RemoveChild throw. The exception is logged and the
                    // method returns false.
                    xmlDocumentBlackBord.DocumentElement.RemoveChild(xmlelement);

                    XmlNode root = xmlDocumentBlackBord.SelectSingleNode("ROOT");                  //遍历XML文件中的所有节点
                    XmlElement xmlClementblack = xmlDocumentBlackBord.CreateElement("", "black", "");  //创建黑板属性
                    xmlClementblack.SetAttribute("ID", model.ID);               //创建ID属性
                    xmlClementblack.SetAttribute("name", model.name);           //创建name属性
                    xmlClementblack.SetAttribute("index", model.Index.ToString());        //创建index属性
                    xmlClementblack.SetAttribute("DateTime", model._SaveDate);

                    for (int i = 0; i < model.Dicpagelist.Count; i++)
                    {
                        if (model.DicthumImage.Count > 0)
                        {
                            // Thumbnails go to Path1, whatever folder the last writer left there,
                            // not to CachePath beside the XML. The package still stores both at
                            // its root.
                            string thumpath = Path1 + model.ID + "&" + i + ".data";
                            this.CreateThum(thumpath, model.DicthumImage[i]);
                            filezip.Add(thumpath);
                        }
                        XmlElement xmlelementpage = xmlDocumentBlackBord.CreateElement("", "page", ""); ;   //创建黑板子属性
                        xmlelementpage.SetAttribute("index", i.ToString());
                        xmlClementblack.AppendChild(xmlelementpage);
                        for (int j = 0; j < model.Dicpagelist[i].Count; j++)
                        {
                            XmlElement xmleShape = xmlDocumentBlackBord.CreateElement("", "Shape", "");
                            xmleShape.SetAttribute("width", model.Dicpagelist[i][j].Width.ToString());
                            xmleShape.SetAttribute("r", model.Dicpagelist[i][j].Color.R.ToString());
                            xmleShape.SetAttribute("g", model.Dicpagelist[i][j].Color.G.ToString());
                            xmleShape.SetAttribute("b", model.Dicpagelist[i][j].Color.B.ToString());
                            xmleShape.SetAttribute("Frmwidth", model.Dicpagelist[i][j].FrmWidth.ToString());
                            xmleShape.SetAttribute("Frmheight", model.Dicpagelist[i][j].FrmHeight.ToString());

                            xmleShape.SetAttribute("typebrush", model.Dicpagelist[i][j]._typebrush.ToString());
                            for (int n = 0; n < model.Dicpagelist[i][j]._points.Count; n++)
                            {
                                XmlElement xmlepoint = xmlDocumentBlackBord.CreateElement("", "point", "");
                                xmlepoint.SetAttribute("X", model.Dicpagelist[i][j]._points[n].X.ToString());
                                xmlepoint.SetAttribute("Y", model.Dicpagelist[i][j]._points[n].Y.ToString());
                                xmleShape.AppendChild(xmlepoint);
                            }
                            xmlelementpage.AppendChild(xmleShape);
                        }
                    }
                    // The rebuilt board is appended after the remaining boards in ROOT.
                    root.AppendChild(xmlClementblack);
                    // The XML is overwritten in CachePath itself. Unlike SaveBlackDataEx, no
                    // source file is deleted after packing.
                    xmlDocumentBlackBord.Save(ReadFilepath);                        //保存新更新的数据
                    filezip.Add(ReadFilepath);
                    // The result is ZipFileDB's, so the copy to ReadZipFilepath or beside
                    // NewFileName must also succeed for true.
                    issave = ZipFileDB(filezip, CachePath + model.name + "_" + model.ID + ".dbb");
                }

            }
            catch(Exception ex)
            {
                _logger.Info(ex.Message + " " + ex.StackTrace);
            }
            return issave;
        }

        #endregion

    }
}
