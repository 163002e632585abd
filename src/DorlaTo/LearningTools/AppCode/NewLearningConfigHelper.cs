/*
 * Reads an XML catalog of learning resources once and serves it grouped by face. The first
 * GetInstance call creates the singleton and parses CommonFileDefine.NLearnFile into a static
 * dictionary. That dictionary is keyed by each FileType element's name attribute. Each value holds
 * that type's Group entries together with their File entries. GetGroup turns a face into the key
 * through GetStr and returns the matching groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Model.ServerModel;


namespace DorlaTo.LearningTools.AppCode
{
    public class NewLearningConfigHelper
    {
        private static NewLearningConfigHelper m_instance = null;
        /// <summary>
        /// Filled once by Load; values keep the groups in document order.
        /// </summary>
        private static Dictionary<String, List<GroupModel>> _datasCache;

        public static NewLearningConfigHelper GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new NewLearningConfigHelper();
                Load(CommonFileDefine.NLearnFile);
            }
            return m_instance;
        }

        private static void Load(string filename)
        {
            _datasCache = new Dictionary<string, List<GroupModel>>();
            XElement xmlEle = XElement.Load(filename);
            var list = from emp in xmlEle.Descendants("FileType")
                       select emp;
            list.ToList().ForEach(x =>
            {
                    // Each FileType needs a name attribute, since a missing one makes Value throw,
                    // and a repeated name makes the Add at the end throw for the duplicate key.
                    string key = x.Attribute("name").Value;
                    GroupModel groupModel = null;
                    int parsed = default(int);
                    string[] str_array =new string[]{};
                    List<GroupModel> _gModels = new List<GroupModel>();
                    // Collects the Group elements whose direct parent has this name, searching
                    // every FileType in the document.
                    var listgroup = from emp in (from s in list.Descendants("Group")
                                                 where s.Parent.Attribute("name").Value == x.Attribute("name").Value
                                                 select s)
                                    select emp;
                    listgroup.ToList().ForEach(p =>
                    {
                        groupModel = new GroupModel();
                        groupModel.display = p.Attribute("display").Value;
                        // TryParse leaves parsed at 0 when the value is not a number, so the group
                        // gets 0 instead of an error.
                        Int32.TryParse(p.Attribute("height").Value, out parsed);
                        groupModel.height = parsed;
                        Int32.TryParse(p.Attribute("width").Value, out parsed);
                        groupModel.width = parsed;
                        groupModel.type = ChangeLearnEnum((p.Attribute("type").Value));
                        // Margin needs four comma-separated integers in left, top, right, bottom
                        // order, so "1,2,3,4" gives left 1 and bottom 4; fewer parts or a
                        // non-number throws.
                        str_array = SplitString(p.Attribute("margin").Value, ",");
                        groupModel.margin = new Padding(Int32.Parse(str_array[0]), Int32.Parse(str_array[1]), Int32.Parse(str_array[2]), Int32.Parse(str_array[3]));
                        str_array = SplitString(p.Attribute("thumbSize").Value, ",");
                        // Width comes first, so "80,60" gives a size 80 wide and 60 high.
                        groupModel.thumbSize = new Size(Int32.Parse(str_array[0]), Int32.Parse(str_array[1]));
                        groupModel.showtitle = Boolean.Parse(p.Attribute("showtitle").Value);
                        groupModel.path = p.Attribute("path").Value;
                        // Files are matched by their grandparent's display, so each File sits one
                        // level below a child of its Group, and groups sharing a display in this
                        // FileType receive each other's files.
                        var listfile = from emp in (from d in (from s in listgroup.Descendants("File")
                                                               where s.Parent.Parent.Attribute("display").Value == p.Attribute("display").Value
                                                               select s)
                                                    select d)
                                       select new EmulateModel
                                       {
                                           // Paths are built under CommonFileDefine.PhysicalModel
                                           // and the group's path; a file height or width of 0
                                           // falls back to the group's value, so height 0 in a
                                           // group of height 300 gives 300.
                                           display = emp.Attribute("display").Value,
                                           filename = Path.Combine(CommonFileDefine.PhysicalModel, Path.Combine(groupModel.path, emp.Attribute("filename").Value)),
                                           height = Int32.Parse(emp.Attribute("height").Value) == 0 ? groupModel.height : Int32.Parse(emp.Attribute("height").Value),
                                           width = Int32.Parse(emp.Attribute("width").Value) == 0 ? groupModel.width : Int32.Parse(emp.Attribute("width").Value),
                                           index = Int32.Parse(emp.Attribute("index").Value),
                                           tag = emp.Attribute("tag").Value,
                                           thumb = Path.Combine(CommonFileDefine.PhysicalModel, Path.Combine(groupModel.path, emp.Attribute("thumb").Value)),
                                           type = groupModel.type
                                       };
                        // ToList runs the query here, while groupModel still refers to this group,
                        // because the query reads its path, height, width and type and the next
                        // group's pass replaces groupModel.
                        groupModel.Datas = listfile.ToList();
                        _gModels.Add(groupModel);
                    });
                _datasCache.Add(key, _gModels);
            });
        }
        /// <summary>
        /// Splits on the whole separator and keeps empty parts, so "1,,2" gives three parts and the
        /// empty one fails Int32.Parse.
        /// </summary>
        private static string[] SplitString(string str, string chr)
        {
            return str.Split(new string[] { chr }, StringSplitOptions.None);
        }

        /// <summary>
        /// Maps a face to the FileType name used as the cache key, so these strings must match the
        /// name attributes in the file. The matching drag action goes out through ptype, which
        /// stays DragAct.Default for faces the switch does not list.
        /// </summary>
        public string GetStr(LearningFace facemodel, out DragAct ptype)
        {
            string str = "";
            ptype = DragAct.Default;
            switch (facemodel)
            {
                case LearningFace.ChemicalEmulate:
                    str = "初中化学";
                    ptype = DragAct.Chemicallaboratory;
                    break;
                case LearningFace.PhysicalEmulate:
                    str = "初中物理";
                    ptype = DragAct.Physicslaboratory;
                    break;
                case LearningFace.PhysicalModel:
                    str = "物理实物图";
                    ptype = DragAct.PhysicalModel;
                    break;
                case LearningFace.PhysicalDraw:
                    str = "物理作图";
                    ptype = DragAct.Physicsmapping;
                    break;
                case LearningFace.MathFaceFormula:
                    str = "数学公式";
                    ptype = DragAct.Mathformula;
                    break;
                case LearningFace.MathFaceSharp:
                    str = "数学作图";
                    ptype = DragAct.Mathgeometrical;
                    break;
                case LearningFace.MathSharpModel:
                    str = "图形实例";
                    ptype = DragAct.MathImage;
                    break;
                case LearningFace.MathFaceSymbol:
                    str = "数学符号";
                    ptype = DragAct.MathSymoblic;
                    break;
                case LearningFace.MathBasicFormula:
                    str = "数学基本公式";
                    ptype = DragAct.MathSymoblic;
                    break;
                case LearningFace.ChemicalStructure:
                    str = "化学实物图";
                    ptype = DragAct.MathSymoblic;
                    break;
                case LearningFace.ChemicalDraw:
                    str = "化学作图";
                    ptype = DragAct.MathSymoblic;
                    break;
                case LearningFace.ChineseHistory:
                    str = "中国历史";
                    ptype = DragAct.MathSymoblic;
                    break;
                case LearningFace.WorldHistory:
                    str = "世界历史";
                    ptype = DragAct.MathSymoblic;
                    break;
                case LearningFace.ChineseFace:
                    str = "语文学科工具";
                    ptype= DragAct.ChineseSubject;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Matches the three known values exactly and case-sensitively; any other value yields
        /// WebSite.
        /// </summary>
        private static LearnOpra ChangeLearnEnum(string type)
        {
            LearnOpra lt=LearnOpra.WebSite;
            switch (type)
            {
                case "picture":
                    lt= LearnOpra.PitureSnap;
                    break;
                case "interactive":
                    lt= LearnOpra.Interactive;
                    break;
                case "chinesetool":
                    lt= LearnOpra.ChineseTool;
                    break;
            }
            return lt;
        }

        /// <summary>
        /// Returns the cached list for the face's key, or a new empty list when the file had no
        /// such FileType, so callers never get null.
        /// </summary>
        public List<GroupModel> GetGroup(LearningFace face)
        {
            DragAct p;
            string key = GetStr(face, out p);
            if (!_datasCache.ContainsKey(key))
            {
                return new List<GroupModel>();
            }
            return _datasCache[key];
        }
	}
}
