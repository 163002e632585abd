namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// What a learning-tool item hands on when it is dragged: the item's data (for example the
    /// file of an experiment).
    /// </summary>
    public class StructDrag
    {
        public object Data { get; set; }
    }
}
