/*
 * Carries one snapshot of pen settings (line weight, colour, line type, transparency and colour
 * type) as event data; the constructor sets every value once and the properties only read them
 * back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.Read.ToolBar.View
{
    /// <summary>
    /// 画笔参数变化参数
    /// </summary>
    public class PenParamentChangedArgs:EventArgs
    {
        #region 变量
        /// <summary>
        /// These initial values never reach a reader, because the only constructor assigns all five
        /// fields.
        /// </summary>
        private int _lineWeight = 5;
        private Color _clr = Color.Black;
        private LineType _linetype = LineType.FREELINE;
        private int _transparent = 5;
        private ColorType _clrtype = ColorType.RED;
        #endregion

        #region 属性
        /// <summary>
        /// 透明度
        /// </summary>
        public int Transparent
        {
            get { return this._transparent; }
        }
        /// <summary>
        /// 画笔类型
        /// </summary>
        public LineType LineType
        {
            get { return this._linetype; }
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            // Color and ColorType are stored separately; nothing here keeps them consistent.
            get { return _clr; }
        }
        /// <summary>
        /// 线宽
        /// </summary>
        public int LineWeight
        {
            get { return this._lineWeight; }
        }
        /// <summary>
        /// 颜色类型
        /// </summary>
        public ColorType ColorType
        {
            get { return this._clrtype; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// Arguments are stored without checks, so a zero or negative line weight or transparency
        /// is passed on unchanged.
        /// </summary>
        public PenParamentChangedArgs(int lineWeight,Color clr,LineType linetype,int transparent,ColorType clrtype)
        {
            this._lineWeight = lineWeight;
            this._clr = clr;
            this._linetype = linetype;
            this._transparent = transparent;
            this._clrtype = clrtype;
        }
        #endregion
    }
}
