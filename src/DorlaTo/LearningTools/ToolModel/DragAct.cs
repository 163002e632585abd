using System.Windows.Forms;

namespace DorlaTo.LearningTools.ToolModel
{
    //  拖拽动作
    public enum DragAct
      { 
         //动物
         annimal=0,
         //数学符号
         MathSymoblic,
         //数学公式
         Mathformula,
         //数学实例图
         MathImage,
         //数学几何画板
         Mathgeometrical,
         //物理作图
         Physicsmapping,
         //物理实验室
         Physicslaboratory,
         //物理实物图
         PhysicalModel,
         //化学作图
         Chemicalmapping,
         //化学实验室
         Chemicallaboratory,
         //语文学科工具
         ChineseSubject,

         Sharp,
         /// <summary>
         /// Returned by GetStr for views it does not recognise.
         /// </summary>
         Default
    }
}
