namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// One entry of a combo box data source: the value (id) and the text shown (name).
    /// </summary>
    public class a<TId, TName>
    {
        public a(TId id, TName name)
        {
            this.id = id;
            this.name = name;
        }

        public TId id { get; set; }
        public TName name { get; set; }
    }
}
