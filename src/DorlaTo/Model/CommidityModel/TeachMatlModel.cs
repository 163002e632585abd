using DorlaTo.Common.Catelog;
using DorlaTo.Model.Database;

namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// Shared part of the textbook (1) and teaching-aid (24) models: a commidity_book extension
    /// record that the reader properties read, and the multimedia book linked to the item.
    /// </summary>
    public abstract class CommidityBookModel : BookModel
    {
        private commidity_book _commidity_book;

        /// <summary>
        /// The multimedia book made for this item, null until one is linked.
        /// </summary>
        public MultimediaBookModel currentMultimediaBookModel { get; set; }

        public commidity_book commidity_book
        {
            get
            {
                if (_commidity_book == null)
                {
                    if (InitCommidityEx != null)
                        this.InitCommidityEx(this);
                }
                return _commidity_book;
            }
            set
            {
                _commidity_book = value;
            }
        }

        public override object CommidityEx
        {
            get { return this.commidity_book; }
            set { this.commidity_book = value as commidity_book; }
        }

        public override object CreateCommidityEx()
        {
            return new commidity_book();
        }

        public override void Copy(commidity com, object comEx)
        {
            base.Copy(com, comEx);
            this.commidity_book.Copy((commidity_book)comEx);
        }

        /// <summary>
        /// Fills a new model of the same kind with copies of both records.
        /// </summary>
        protected BookModel CloneInto(CommidityBookModel obj)
        {
            obj.commidity = new commidity();
            obj.commidity_book = new commidity_book();
            obj.Copy(commidity, this.CommidityEx);
            return obj;
        }

        public override string main_creator
        {
            get { return commidity_book.main_creator; }
            set { commidity_book.main_creator = value; }
        }

        public override string printedinfo
        {
            get { return commidity_book.printedinfo; }
            set { commidity_book.printedinfo = value; }
        }

        public override string rightinfo
        {
            get { return commidity_book.rightinfo; }
            set { commidity_book.rightinfo = value; }
        }

        public override string title
        {
            get { return commidity_book.title; }
            set { commidity_book.title = value; }
        }

        public override string isbn
        {
            get { return commidity_book.isbn; }
            set { commidity_book.isbn = value; }
        }

        public override int printed_time
        {
            get { return (int)commidity_book.printed_time; }
            set { commidity_book.printed_time = value; }
        }

        public override string language
        {
            get { return commidity_book.language; }
            set { commidity_book.language = value; }
        }

        public override string pagesize
        {
            get { return commidity_book.pagesize; }
            set { commidity_book.pagesize = value; }
        }

        public override int pagecount
        {
            get { return (int)commidity_book.pagecount; }
            set { commidity_book.pagecount = value; }
        }

        public override int def_page_index
        {
            get { return (int)commidity_book.def_page_index; }
            set { commidity_book.def_page_index = value; }
        }

        public override int content_page_index
        {
            get { return (int)commidity_book.content_page_index; }
            set { commidity_book.content_page_index = value; }
        }

        public override string leaner
        {
            get { return commidity_book.leaner; }
            set { commidity_book.leaner = value; }
        }
    }

    /// <summary>
    /// 教材: textbook, type 1, stored under "book".
    /// </summary>
    public class TeachMatlModel : CommidityBookModel
    {
        public TeachMatlModel()
        {
            this.commidity.com_type = 1;
        }

        public override string SignString
        {
            get { return "book"; }
        }

        public override BookModel Clone()
        {
            return CloneInto(new TeachMatlModel());
        }
    }

    /// <summary>
    /// 辅助材料: teaching aid, type 24, stored under "tass".
    /// </summary>
    public class TeachAssModel : CommidityBookModel
    {
        public TeachAssModel()
        {
            this.commidity.com_type = 24;
        }

        public override string SignString
        {
            get { return "tass"; }
        }

        public override BookModel Clone()
        {
            return CloneInto(new TeachAssModel());
        }
    }

    /// <summary>
    /// 备课教材: the copy of one textbook chapter that a lesson preparation is made from, type 102.
    /// </summary>
    public class TeachMatlPreparationModel : TeachMatlModel
    {
        public TeachMatlPreparationModel()
        {
            this.commidity.com_type = (long)ECOMITYTYPE.PREPARATION_TEXTBOOK;
        }

        public override BookModel Clone()
        {
            return CloneInto(new TeachMatlPreparationModel());
        }
    }

    /// <summary>
    /// 多媒体课本备课: the multimedia book of a lesson preparation, type 101; Father is the
    /// chapter copy it was made from.
    /// </summary>
    public class MultimediaBookPreparationModel : MultimediaBookModel
    {
        public MultimediaBookPreparationModel()
        {
            this.commidity.com_type = (long)ECOMITYTYPE.PREPARATION_MULTIMEDIA;
        }

        /// <summary>
        /// The chapter being prepared, set when the preparation is made or opened.
        /// </summary>
        public Charpter CurrentChapter { get; set; }
        public string FromBookid { get; set; }

        /// <summary>
        /// Id of the prepared chapter: the current chapter's pid, else the first part of keywords
        /// ("chapter pid,textbook id").
        /// </summary>
        public string Chapterid
        {
            get
            {
                if (CurrentChapter != null)
                    return CurrentChapter.pid;
                string keywords = this.commidity.keywords;
                if (string.IsNullOrEmpty(keywords))
                    return string.Empty;
                return keywords.Split(',')[0];
            }
        }

        public override BookModel Clone()
        {
            MultimediaBookPreparationModel obj = new MultimediaBookPreparationModel();
            obj.commidity = new commidity();
            obj.commidity_book = new commidity_book();
            obj.Copy(commidity, this.CommidityEx);
            obj.Father = this.Father;
            obj.CurrentChapter = this.CurrentChapter;
            return obj;
        }
    }

    /// <summary>
    /// The items open in the reader; CurrentMatOrAssModel is the textbook, else the teaching aid.
    /// </summary>
    public class CurrentCommidity
    {
        public TeachMatlModel TeachMatlModel { get; set; }
        public TeachAssModel TeachAssModel { get; set; }
        public MultimediaBookModel MultimediaBookModel { get; set; }
        public ExcResourceModel ExcResourceModel { get; set; }

        public BookModel CurrentMatOrAssModel
        {
            get { return (BookModel)TeachMatlModel ?? TeachAssModel; }
        }

        /// <summary>
        /// A copy that refers to the same models, so later changes of this instance's slots do
        /// not reach it.
        /// </summary>
        public CurrentCommidity Clone()
        {
            return (CurrentCommidity)this.MemberwiseClone();
        }
    }
}
