namespace DorlaTo.LearningTools.ToolModel
{
    /// <summary>
    /// One tool item of a learning-tool screen: an experiment, a model picture or a symbol, with
    /// the file it opens, its thumbnail, its insert size and the action a drag or click performs.
    /// </summary>
    public class EmulateModel
    {
        public string display { get; set; }
        public string filename { get; set; }
        public string thumb { get; set; }
        public string tag { get; set; }
        public int index { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public LearnOpra type { get; set; }
        public DragAct Ptype { get; set; }
        public string KeyWord { get; set; }
    }
}
