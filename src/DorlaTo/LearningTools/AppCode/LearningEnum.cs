using System;

namespace DorlaTo.LearningTools.AppCode
{
    /// <summary>
    /// 学具类别
    /// </summary>
    public enum EnumLearning
    {
        Chinese,
        Math,
        Physical,
        Chemical,
        History
    }
	/// <summary>
	/// 学具样式
	/// </summary>
	public enum LearningFace
	{
		PhysicalEmulate,//物理仿真实验室
		PhysicalDraw,//物理作图
		PhysicalModel,//物理实物图
		ChineseFace,//语文学科工具
		MathFaceSymbol,//数学符号
		MathFaceFormula,//数学公式
		MathBasicFormula,//数学基本公式
		MathSharpModel,//图形实例
		MathFaceSharp,//数学作图
		ChemicalEmulate,//化学仿真实验室
		ChemicalDraw,//化学作图
		ChemicalStructure,//化学结构式
		ChineseHistory,//中国历史
		WorldHistory,//世界历史
        /// <summary>
        /// No catalogue key or panel type exists for this value.
        /// </summary>
        Default
	}
}
