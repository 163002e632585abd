namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// 课外阅读: out-of-class reading book, type 1200, with a commidity_book record like a textbook.
    /// </summary>
    public class OutReadModel : CommidityBookModel
    {
        public OutReadModel()
        {
            this.commidity.com_type = 1200;
        }

        public override string SignString
        {
            get { return "outread"; }
        }

        public override BookModel Clone()
        {
            return CloneInto(new OutReadModel());
        }
    }
}
