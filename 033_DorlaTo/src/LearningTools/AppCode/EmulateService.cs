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
            var hh = _cache.Where(s => s.display.Contains(title));

            var xx = hh.ToList();

            return xx;
        }

        /// <summary>
        /// The predicate runs over the whole cache, and the result is copied into a new list.
        /// </summary>
        public List<EmulateModel> GetDataBy(Func<EmulateModel, bool> pre)
        {
            var hh = _cache.Where(pre);

            var xx = hh.ToList();

            return xx;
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
            var xx = from s in file.Descendants("File")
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
            _cache = xx.ToList();
        }
        private void loaddata2()
        {
            var emu = new ExperimentService();
            var pid = GlobalVariant.Instance.Book.platform_id;
            _cache = emu.getExperiments(pid);//获取电子实验
        }

    }


}
