/*
 * Holds, for each subject, a fixed ordered list of faces with their labels, built once in the
 * constructor, and tracks one current position and current face over those lists. GetAll and
 * SetFaceNum set both the position and CurFace. Pre and Next only move the position within bounds,
 * so a caller stepping through faces passes the returned index back through SetFaceNum or GetAll
 * to update CurFace. The position is one value shared by all subjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorlaTo.LearningTools.AppCode
{
    public class FaceModelManager
    {
        /// <summary>
        /// Index into a subject's face list; GetAll resets it to 0.
        /// </summary>
        private int _num = 0;
        private LearningFace _CurFace;
        public LearningFace CurFace
        {
            get
            {
                return _CurFace;
            }
        }
        private Dictionary<EnumLearning, List<FaceModel>> _cache = new Dictionary<EnumLearning, List<FaceModel>>();
        /// <summary>
        /// Every EnumLearning value gets a list here, so the dictionary indexers below find a key
        /// for each subject. List order is the index order used by Pre, Next, GetAll and
        /// SetFaceNum.
        /// </summary>
        public FaceModelManager()
        {
            _cache = new Dictionary<EnumLearning, List<FaceModel>>();
            var phyface = new List<FaceModel>()
			{
				new FaceModel(){Display="物理仿真实验室",Face=LearningFace.PhysicalEmulate},
				new FaceModel(){Display="物理实物图",Face=LearningFace.PhysicalModel},
				new FaceModel(){Display="物理作图",Face=LearningFace.PhysicalDraw}	
			};
            _cache.Add(EnumLearning.Physical, phyface);
            var chaface = new List<FaceModel>()
			{
				new FaceModel(){Display="语文",Face=LearningFace.ChineseFace}	
			};
            _cache.Add(EnumLearning.Chinese, chaface);

            var mathface = new List<FaceModel>()
			{
				new FaceModel(){Display="数学作图",Face=LearningFace.MathFaceSharp},
				new FaceModel(){Display="数学常用公式",Face=LearningFace.MathFaceFormula},
				new FaceModel(){Display="数学符号",Face=LearningFace.MathFaceSymbol},
				new FaceModel(){Display="数学基本公式",Face=LearningFace.MathBasicFormula},
				new FaceModel(){Display="图形实例",Face=LearningFace.MathSharpModel}	
			};
            _cache.Add(EnumLearning.Math, mathface);

            var chemicalface = new List<FaceModel>()
			{
				new FaceModel(){Display="化学仿真实验室",Face=LearningFace.ChemicalEmulate},
				new FaceModel(){Display="化学实物图",Face=LearningFace.ChemicalStructure},	
				new FaceModel(){Display="化学作图",Face=LearningFace.ChemicalDraw}	
			};
            _cache.Add(EnumLearning.Chemical, chemicalface);

            var hisface = new List<FaceModel>()
			{
				new FaceModel(){Display="中国历史",Face=LearningFace.ChineseHistory},
				new FaceModel(){Display="世界历史",Face=LearningFace.WorldHistory}
			};
            _cache.Add(EnumLearning.History, hisface);
        }

        public int Pre(EnumLearning learning)
        {
            // Stepping back from 0 gives -1, which is set back to 0, so the index stays at the
            // first entry.
            _num--;
            if (_num == -1)
                _num = 0;
            return _num;
        }
        public int Next(EnumLearning learning)
        {
            _num++;
            // Clamps at the last entry: Math has five entries, so stepping from 4 gives 5, which
            // equals Count and drops back to 4.
            if (_num == _cache[learning].Count)
                _num--;
            return _num;
        }
        public LearningFace GetDefault(EnumLearning learning)
        {
            return _cache[learning][0].Face;
        }
        public List<FaceModel> GetAll(EnumLearning learning)
        {
            _num = 0;
            // Returns the cached list itself, so a caller that changes it changes what later calls
            // return.
            var result = _cache[learning];
            _CurFace = _cache[learning][_num].Face;
            return result;
        }
        public List<FaceModel> GetAll(EnumLearning learning, int num)
        {
            _num = num;
            var result = _cache[learning];
            _CurFace = _cache[learning][_num].Face;
            return result;
        }

        public void ClrCache()
        {
            _cache.Clear();
            _cache = null;
        }
        /// <summary>
        /// A facenum outside the subject's list makes the indexer throw after _num has already been
        /// set.
        /// </summary>
        public void SetFaceNum(EnumLearning learning, int facenum)
        {
            _num = facenum;
            _CurFace = _cache[learning][facenum].Face;
        }
    }
}
