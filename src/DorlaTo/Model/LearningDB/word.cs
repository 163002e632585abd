namespace DorlaTo.Model.LearningDB
{
    /// <summary>
    /// One character of the stroke dictionary (table strock of the learning database).
    /// </summary>
    public class word
    {
        public string char_acter { get; set; }//汉字
        public string phrase { get; set; }//组词
        public string strokeordertext { get; set; }//笔顺
        public string strokecount { get; set; }//笔画数
        public string radicals { get; set; }//部首
        public string structure { get; set; }//结构
        public string phoneticnotation { get; set; }//注音
        public string pronunciation { get; set; }//读音
    }
}
