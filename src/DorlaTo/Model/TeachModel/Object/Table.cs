using System;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// A courseware table as it is stored (XmlSerializer) in the table object's resource file:
    /// the table's size and default style, the column widths, the row heights and every cell.
    /// </summary>
    [Serializable]
    public class Table
    {
        public Basic Basic { get; set; }
        public columns columns { get; set; }
        public rows rows { get; set; }
        public cells cells { get; set; }
    }

    [Serializable]
    public class Basic
    {
        public int row { get; set; }
        public int col { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public style style { get; set; }
    }

    /// <summary>
    /// Cell style: colours as ARGB numbers in text, font as "name||size||style".
    /// </summary>
    [Serializable]
    public class style
    {
        public int alignment { get; set; }
        public string forecolor { get; set; }
        public string backcolor { get; set; }
        public string font { get; set; }
        public tag tag { get; set; }
    }

    /// <summary>
    /// Paragraph settings of the rich text in a cell.
    /// </summary>
    [Serializable]
    public class tag
    {
        public int AdvRichTextBulletStyle { get; set; }
        public int AdvRichTextBulletType { get; set; }
        public float rowledge { get; set; }
        public bool SelectBullte { get; set; }
    }

    [Serializable]
    public class columns
    {
        public column[] column { get; set; }
    }

    [Serializable]
    public class column
    {
        public int index { get; set; }
        public int width { get; set; }
    }

    [Serializable]
    public class rows
    {
        public row[] row { get; set; }
    }

    [Serializable]
    public class row
    {
        public int index { get; set; }
        public int height { get; set; }
    }

    [Serializable]
    public class cells
    {
        public cell[] cell { get; set; }
    }

    [Serializable]
    public class cell
    {
        public int rowindex { get; set; }
        public int colindex { get; set; }
        public string cvalue { get; set; }
        public style style { get; set; }
    }
}
