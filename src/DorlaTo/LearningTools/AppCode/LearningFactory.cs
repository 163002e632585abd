/*
 * Lazily creates one shared factory that turns a learning face into a new tool control. Each
 * listed face maps to one of three control types. The physics and chemistry labs and the math
 * figure examples get UcEmulateFace, ChineseFace gets UcChineseFace, and every other listed face
 * gets UcPhysicalModel. The factory then stamps the face on the control and docks it to fill its
 * parent, so a caller can add it straight to a host.
 */
using System.Windows.Forms;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.Custom;

namespace DorlaTo.LearningTools.AppCode
{
    public class LearningFactory
    {
        private static LearningFactory m_instance = null;
        public static LearningFactory GetInstance()
        {
            // The instance is created on the first call and the same one is returned on every
            // later call.
            if (m_instance == null)
            {
                m_instance = new LearningFactory();
            }
            return m_instance;
        }

        /// <summary>
        /// Every call builds a new control, even for a face requested before; reuse is left to the
        /// caller, as LearningFaceManager does with its per-subject lists.
        /// </summary>
        public UcToolbase CreateFace(LearningFace face)
        {
            UcToolbase toolface = null;
            switch (face)
            {
                case LearningFace.PhysicalEmulate://物理仿真实验室
                    toolface = new UcEmulateFace();
                    break;
                case LearningFace.ChemicalEmulate://化学仿真实验室
                    toolface = new UcEmulateFace();
                    break;
                case LearningFace.ChineseFace:
                    toolface = new UcChineseFace();
                    break;
                case LearningFace.MathFaceSymbol:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.MathFaceFormula:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.MathFaceSharp:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.MathBasicFormula:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.MathSharpModel://数学 图形实例
                    toolface = new UcEmulateFace();
                    break;
                case LearningFace.PhysicalDraw:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.PhysicalModel:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.ChemicalStructure:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.ChemicalDraw:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.ChineseHistory:
                    toolface = new UcPhysicalModel();
                    break;
                case LearningFace.WorldHistory:
                    toolface = new UcPhysicalModel();
                    break;
            }
            // Setting FaceModel here lets code that holds only the control tell which face it
            // shows, as the lookup in LearningFaceManager.AddFace does.
            toolface.FaceModel = face;
            toolface.Dock = DockStyle.Fill;
            return toolface;
        }
    }
}
