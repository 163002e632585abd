using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Common.Global;
using DorlaTo.Model.ServerModel;
using DorlaTo.Read.Service;
namespace DorlaTo.LearningTools.AppCode
{
    /// <summary>
    /// Holds the experiment list for a book and filters it. The cache is filled only by the
    /// constructor that takes a face, so the parameterless constructor leaves every query empty.
    /// </summary>
    public class EmulateService
    {
        private List<EmulateModel> _cache = new List<EmulateModel>();
        private LearningFace _facemodel;
        private DragAct _ptype;

        public EmulateService()
        {
        }

        public EmulateService(LearningFace facemode)
        {
            _facemodel = facemode;
            // The face is stored, but this loading path takes the experiments from the current
            // book's platform_id rather than from the face.
            loaddata2();
        }

        /// <summary>
        /// Filters by substring of display using an ordinal, case-sensitive match. An empty title
        /// matches everything and a null title throws. Each call returns a new list, so changing it
        /// leaves the cache as it is.
        /// </summary>
        public List<EmulateModel> GetDataBy(string title)
        {
            return _cache.Where(s => s.display.Contains(title)).ToList();
        }

        /// <summary>
        /// The predicate runs over the whole cache, and the result is copied into a new list.
        /// </summary>
        public List<EmulateModel> GetDataBy(Func<EmulateModel, bool> pre)
        {
            return _cache.Where(pre).ToList();
        }

        public void AddControl(Control ctrl, StructDrag data)
        {
        }

        private void loaddata()
        {
            var path = CommonFileDefine.EmulateFile;
            var doc = XElement.Load(path);
            var file =
                doc.Descendants("FileType").Where(
                    c => c.Attribute("name").Value == NewLearningConfigHelper.GetInstance().GetStr(_facemodel, out _ptype));
            string pathtemp;
            if (_facemodel == LearningFace.MathSharpModel)
                pathtemp = CommonFileDefine.MathImageModel;
            else
                pathtemp = (int) _facemodel == 0 ? CommonFileDefine.PhysicalAnimal : CommonFileDefine.ChemicalAnimal;
            var models = from s in file.Descendants("File")
                     select
                         new EmulateModel
                         {
                             display = s.Attribute("display").Value,
                             filename =
                                 Path.Combine(pathtemp, s.Attribute("filename").Value),
                             index = Convert.ToInt32(s.Attribute("index").Value),
                             Ptype = _ptype,
                             KeyWord = s.Attribute("key") == null ? "" : s.Attribute("key").Value
                         };
            _cache = models.ToList();
        }
        private void loaddata2()
        {
            var emu = new ExperimentService();
            var pid = GlobalVariant.Instance.Book.platform_id;
            _cache = emu.getExperiments(pid);//获取电子实验
        }

    }

    // FaceModelManager is built from 011's FaceModelManager.cs (the learning tools' assembly, which the
    // designer reaches too); this repeat of it stays out of the build.
#if false
    /// <summary>
    /// Keeps the fixed list of tool screens for each subject and one current index, _num, that is
    /// shared by all subjects.
    /// </summary>
    public class FaceModelManager
    {
        private Dictionary<EnumLearning, List<FaceModel>> _cache = new Dictionary<EnumLearning, List<FaceModel>>();
        private int _num;
        private LearningFace _CurFace;
        public LearningFace CurFace
        {
            get { return _CurFace; }
        }
        public  FaceModelManager()
        {
            _cache = new Dictionary<EnumLearning, List<FaceModel>>();
            var PhysicalList = new List<FaceModel>
                {
                    new FaceModel() {Display = "物理仿真实验室", Face = LearningFace.PhysicalEmulate},
                    new FaceModel() {Display = "物理实物图", Face = LearningFace.PhysicalModel},
                    new FaceModel() {Display = "物理作图", Face = LearningFace.PhysicalDraw}
                };
            _cache.Add(EnumLearning.Physical, PhysicalList);
            var ChineseList = new List<FaceModel>
                {
                    new FaceModel() {Display = "语文", Face = LearningFace.ChineseFace},
                };
            _cache.Add(EnumLearning.Chinese, ChineseList);
            var MathList = new List<FaceModel>
                {
                    new FaceModel() {Display = "数学作图", Face = LearningFace.MathFaceSharp},
                    new FaceModel() {Display = "数学常用公式", Face = LearningFace.MathFaceFormula},
                    new FaceModel() {Display = "数学符号", Face = LearningFace.MathFaceSymbol},
                    new FaceModel() {Display = "数学基本公式", Face = LearningFace.MathBasicFormula},
                    new FaceModel() {Display = "图形实例", Face = LearningFace.MathSharpModel}
                };
            _cache.Add(EnumLearning.Math, MathList);
            var ChemicalList = new List<FaceModel>
                {
                    new FaceModel() {Display = "化学仿真实验室", Face = LearningFace.ChemicalEmulate},
                    new FaceModel() {Display = "化学实物图", Face = LearningFace.ChemicalStructure},
                    new FaceModel() {Display = "化学作图", Face = LearningFace.ChemicalDraw}
                };
            _cache.Add(EnumLearning.Chemical, ChemicalList);
            var HistoryList = new List<FaceModel>()
            {
                new FaceModel(){Display = "中国历史", Face = LearningFace.ChineseHistory},
                new FaceModel(){Display = "世界历史", Face = LearningFace.WorldHistory},
            };
            _cache.Add(EnumLearning.History,HistoryList);
               
        }

        /// <summary>
        /// The subject argument is not used. The index only goes down, and it stays at 0.
        /// </summary>
        public int Pre(EnumLearning learning)
        {
            _num--;
            if (_num == -1) _num = 0;
            return _num;
        }

        public int Next(EnumLearning learning)
        {
            _num++;
            // Stops at the last screen of the given subject, so Count-1 is the upper bound.
            if (_num == _cache[learning].Count) _num--;
            return _num;
        }

        /// <summary>
        /// The first entry of each list is the default screen for the subject.
        /// </summary>
        public LearningFace GetDefault(EnumLearning learning)
        {
            return _cache[learning][0].Face;
        }
        /// <summary>
        /// 获取学科下的所有仿真实验室环境（重置）
        /// </summary>
        /// <param name="learning"></param>
        /// <returns></returns>
        public List<FaceModel> GetAll(EnumLearning learning)
        {
            // Resets to the first screen so that CurFace matches a freshly shown list.
            _num = 0;
            var list = _cache[learning];
            _CurFace = _cache[learning][_num].Face;
            return list;
        }
        /// <summary>
        /// 获取学科下的所有仿真实验室环境
        /// </summary>
        /// <param name="learning">学科</param>
        /// <param name="num">第几个实验室</param>
        /// <returns></returns>
        public List<FaceModel> GetAll(EnumLearning learning, int num)
        {
            // _num is assigned before the lookup. An out-of-range num throws
            // ArgumentOutOfRangeException but leaves _num changed and CurFace at its old value.
            _num = num;
            var list = _cache[learning];
            _CurFace = _cache[learning][_num].Face;
            return list;
        }
        public void ClrCache()
        {
            _cache.Clear();
            // After this call, every other member that reads _cache throws NullReferenceException.
            _cache = null;
        }
        /// <summary>
        /// 设置实验室的序号
        /// </summary>
        /// <param name="learning"></param>
        /// <param name="facenum"></param>
        public void SetFaceNum(EnumLearning learning, int facenum)
        {
            _num = facenum;
            var list = _cache[learning];
            _CurFace = _cache[learning][facenum].Face;
        }
    }
#endif


}
