/*
 * Models a multimedia book whose reader metadata lives in a commidity_book extension record, with
 * folders named resource\mbook_{platform_id}. Each reader property overrides the BookModel default
 * and reads or writes that record through the commidity_book getter, which calls InitCommidityEx
 * on first access. The record must therefore be set directly, through CommidityEx, or by the
 * callback before those properties are used.
 */
using DorlaTo.Model.Database;

namespace DorlaTo.Model.CommidityModel
{
    public class MultimediaBookModel : BookModel
    {
        private commidity_book _commidity_book;

        public TeachMatlModel Father = null;

        public MultimediaBookModel()
        {
            this.commidity.com_type = (long)ECOMITYTYPE.MULTIMEDIA;
        }

        /// <summary>
        /// 多媒体书籍扩展信息
        /// </summary>
        public override object CommidityEx
        {
            get
            {
                return this.commidity_book;
            }
            set
            {
                // A value of another type becomes null through the as cast instead of throwing.
                this.commidity_book = value as commidity_book;
            }
        }

        public override object CreateCommidityEx()
        {
            return new commidity_book();
        }

        public override string SignString
        {
            get
            {
                return "mbook";
            }
        }
        public override void Copy(commidity com, object comEx)
        {
            base.Copy(com, comEx);
            // comEx must be a commidity_book; any other type throws InvalidCastException at the
            // cast.
            this.commidity_book.Copy((commidity_book)comEx);
        }
        public override BookModel Clone()
        {
            MultimediaBookModel obj = new MultimediaBookModel();
            obj.commidity = new commidity();
            // Fresh commidity and commidity_book records are assigned before Copy, so the clone's
            // getter does not fall back to InitCommidityEx, which is null on the new instance.
            obj.commidity_book = new commidity_book();
            obj.Copy(commidity, this.CommidityEx);
            return obj;
        }
        #region 阅读器所使用的属性

        /// <summary>
        /// Every override below dereferences commidity_book, so a record still null after
        /// InitCommidityEx raises NullReferenceException.
        /// </summary>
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

        /// <summary>
        /// source always reads empty, and its inherited setter discards assignments.
        /// </summary>
        public override string source
        {
            get { return string.Empty; }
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
            get
            {
                // A null printed_time is replaced with 0 on the record itself, so reading the
                // property alone changes the stored value.
                if (commidity_book.printed_time == null) commidity_book.printed_time = 0;
                return (int)commidity_book.printed_time;
            }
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
        #endregion

        /// <summary>
        /// 多媒体书籍扩展信息
        /// </summary>
        public commidity_book commidity_book
        {
            // The callback runs on every read for as long as the field stays null.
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
    }
}
