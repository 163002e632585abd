/*
 * Loads the current user's commidity rows, sorts them by com_type into typed model lists held by
 * one shared instance, and answers lookups over those lists. Init1 must run before the list
 * properties or BookModelList are used, because the lists are only created there. Init1 also gives
 * each model except plain courseware GetCommidityEx as its InitCommidityEx delegate, so detail
 * rows are fetched later on demand. The BuildMultimediaBookModelList overloads link a teaching
 * material or assistant model to its multimedia book by joining commidity rows with book rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.Service;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
namespace DorlaTo.ModelService.CommidityQueueImp
{
    /// <summary>
    /// 民品队列操作（在启动时从数据库队列中提取民品数据队列，并将关注的资源和关联民品提取出来 进行保存）
    /// </summary>
    public class CommidityQueue :IDisposable
    {
        #region 成员
        /// <summary>
        /// Shared instance behind Instance; null until first access and again after
        /// DisposeInstance.
        /// </summary>
        static CommidityQueue _instance;

        /// <summary>
        /// Each list is null until Init1 and is replaced by a new list on every Init1 call, so
        /// references taken earlier from the properties keep the old contents.
        /// </summary>
        List<TeachAssModel> _teachAssModelList;//助教
        List<TeachMatlModel> _teachMatlModelList;//备课
        List<MultimediaBookModel> _mbookModelList;//多媒体课本
        List<ExcResourceModel> _excResourceModelList;//资源宝库
        List<OutReadModel> _outReadModelList;//课外阅读
        List<ProjectModel> _projectModelList;//专题
        List<CoursewareModel> _coursewareModelList;//课件
        List<MultimediaBookPreparationModel> _teachMatlPreparationModelist;//备课
        //获取教材组对备课对象
        private void BuildMultimediaBookModelList(IEnumerable<DorlaTo.Model.Database.commidity> commiditys, IEnumerable<commidity_book> commidity_books, TeachMatlModel item)
        {
            // The inner join on id keeps only commidities that also have a book row. Of those,
            // multimedia ones whose relation_com_id points back to this teaching material qualify,
            // and each gets Father set to it.
            IEnumerable<MultimediaBookModel> mbooks = from commi in commiditys
                                                      join book in commidity_books on commi.id equals book.id
                                                      where commi.com_type == (long)ECOMITYTYPE.MULTIMEDIA && commi.relation_com_id == item.commidity.id
                                                      select new MultimediaBookModel() { commidity = commi, commidity_book = book, Father = item };
            // With no match, currentMultimediaBookModel keeps whatever it held before; with
            // several matches, only the first in join order is used.
            if (mbooks.Count() > 0)
            {
                item.currentMultimediaBookModel = mbooks.First();
            }
        }

        //创建备课关联多媒体课本队列 （循环操作）
        public void BuildMultimediaBookModelList(TeachMatlModel item)
        {
            // Commidities are limited to the item's user_platform_id while book rows are fetched
            // unfiltered, so the join drops books with no commidity in that set.
            IEnumerable<commidity> commiditys = CommidityCrud.Instance.FindAllCommiditys(item.commidity.user_platform_id);
            IEnumerable<commidity_book> commidity_books = CommidityCrud.Instance.FindAllCommidityBooks();

            BuildMultimediaBookModelList(commiditys, commidity_books, item);

        }
       
        //获取教材组对课本资源
        private void BuildMultimediaBookModelList(IEnumerable<DorlaTo.Model.Database.commidity> commiditys, IEnumerable<commidity_book> commidity_books, TeachAssModel item)
        {
            // The link must hold both ways here: the book's id equals the assistant's
            // relation_com_id, and the book's relation_com_id equals the assistant's id. Father is
            // not set on the result.
            IEnumerable<MultimediaBookModel> mbooks = from commi in commiditys
                                                      join book in commidity_books on commi.id equals book.id
                                                      where commi.com_type == (long)ECOMITYTYPE.MULTIMEDIA && commi.id == item.commidity.relation_com_id
                                                           && commi.relation_com_id == item.commidity.id
                                                      select new MultimediaBookModel() { commidity = commi, commidity_book = book };
            if (mbooks.Count() > 0)
            {
                item.currentMultimediaBookModel = mbooks.First();
            }
        }

        //创建助教关联多媒体课本队列 （循环操作）
        public void BuildMultimediaBookModelList(TeachAssModel item)
        {

            // Each call reloads both row sets from CommidityCrud, so calling this in a loop
            // queries once per item.
            IEnumerable<commidity> commiditys = CommidityCrud.Instance.FindAllCommiditys(item.commidity.user_platform_id);
            IEnumerable<commidity_book> commidity_books = CommidityCrud.Instance.FindAllCommidityBooks();


            BuildMultimediaBookModelList(commiditys, commidity_books, item);
        }


        //业务层通讯专用
        public void GetCommidityEx(BookModel book)
        {
            // Nothing is loaded for a null book or for one with no commidity row.
            if (book == null || book.commidity == null)
                return;
            // The first three checks are separate ifs and the rest form one else-if chain.
            // com_type decides which concrete model the book is taken to be and which detail row
            // is loaded.
            if (book.com_type == 1)
            {
                // The book must be the type this com_type maps to in Init1; as returns null
                // otherwise and the assignment below would throw.
                TeachMatlModel item = book as TeachMatlModel;
                item.commidity_book = CommidityCrud.Instance.FindCommidityEx(item.commidity);
            }
            if (book.com_type == (long)ECOMITYTYPE.MULTIMEDIA)
            {
                MultimediaBookModel item = book as MultimediaBookModel;
                item.commidity_book = CommidityCrud.Instance.FindCommidityEx(item.commidity);
            }
            if (book.com_type == (long)ECOMITYTYPE.PREPARATION_MULTIMEDIA)
            {
                MultimediaBookModel item = book as MultimediaBookModel;
                item.commidity_book = CommidityCrud.Instance.FindCommidityEx(item.commidity);
            }

            if (book.com_type == 1200)
            {
                OutReadModel item = book as OutReadModel;
                item.commidity_book = CommidityCrud.Instance.FindCommidityEx(item.commidity);
            }
            else if (book.com_type == 24)
            {
                TeachAssModel item = book as TeachAssModel;
                item.commidity_book = CommidityCrud.Instance.FindCommidityEx(item.commidity);
            }
            else if (book.com_type == 3)
            {
                ExcResourceModel item = book as ExcResourceModel;
                // Resource treasures are looked up by commidity id rather than by the commidity
                // object.
                item.commidity_res_treasure = CommidityCrud.Instance.FindExcResource(item.commidity.id);
            }
            else if (book.com_type == 1000)
            {
                ProjectModel item = book as ProjectModel;
                // Fills Teach_project, the same row Init1 uses to tell projects from plain
                // courseware.
                item.Teach_project = CommidityCrud.Instance.FindTeach_project(item.commidity);
            }
        }

        //数据操作
        public void Init1()
        {
            // Takes the logged-in user's id from GlobalVariant, so a user must be set before Init1
            // runs.
            string currentUserID = GlobalVariant.Instance.User.id;
            //所有商品数据
            IEnumerable<DorlaTo.Model.Database.commidity> allCommodity = CommidityCrud.Instance.FindAllCommiditys(currentUserID);

            // Fresh lists on every call, so a second Init1 rebuilds from the database instead of
            // appending.
            _teachAssModelList = new List<TeachAssModel>();
            _teachMatlModelList = new List<TeachMatlModel>();
            _excResourceModelList = new List<ExcResourceModel>();
            _mbookModelList = new List<MultimediaBookModel>();
            _outReadModelList = new List<OutReadModel>();
            _projectModelList = new List<ProjectModel>();
            _coursewareModelList = new List<CoursewareModel>();
            _teachMatlPreparationModelist = new List<MultimediaBookPreparationModel>();

            // Rows whose com_type matches none of the branches are not added to any list.
            foreach (var item in allCommodity)
            {
                //备课
                if (item.com_type == 1)
                {
                    // InitCommidityEx lets the model load its commidity_book later through
                    // GetCommidityEx instead of here.
                    TeachMatlModel model = new TeachMatlModel() { commidity = item, InitCommidityEx = GetCommidityEx };
                    _teachMatlModelList.Add(model);
                }
                else if (item.com_type == (long)ECOMITYTYPE.MULTIMEDIA)
                {
                    MultimediaBookModel model = new MultimediaBookModel() { commidity = item, InitCommidityEx = GetCommidityEx };
                    _mbookModelList.Add(model);
                }
                else if (item.com_type == (long)ECOMITYTYPE.PREPARATION_MULTIMEDIA)
                {
                    MultimediaBookPreparationModel model = new MultimediaBookPreparationModel() { commidity = item, InitCommidityEx = GetCommidityEx };
                    _teachMatlPreparationModelist.Add(model);
                }
                else if (item.com_type == 1200)
                {
                    OutReadModel model = new OutReadModel() { commidity = item, InitCommidityEx = GetCommidityEx };
                    _outReadModelList.Add(model);
                }
                else if (item.com_type == 24)
                {
                    TeachAssModel model = new TeachAssModel() { commidity = item, InitCommidityEx = GetCommidityEx };
                    _teachAssModelList.Add(model);
                }
                else if (item.com_type == 3)
                {
                    ExcResourceModel model = new ExcResourceModel() { commidity = item, InitCommidityEx = GetCommidityEx };
                    _excResourceModelList.Add(model);
                }
                else if (item.com_type == 1000 && CommidityCrud.Instance.FindTeach_project(item) != null)
                {
                    // A designer courseware (it has its teach_project row); GetCommidityEx loads that row.
                    _projectModelList.Add(new ProjectModel() { commidity = item, InitCommidityEx = GetCommidityEx });
                }
                else if (item.com_type == 1000)
                {
                    // Courseware without a teach_project row gets no InitCommidityEx delegate, so
                    // no detail is loaded for it.
                    CoursewareModel model = new CoursewareModel() { commidity = item };
                    _coursewareModelList.Add(model);
                }

            }

        }

        public List<BookModel> BookModelList
        {
            get
            {
                // A new list is built on each read, combining every typed list except
                // CoursewareModelList. AddRange throws ArgumentNullException if Init1 has not yet
                // created the lists.
                List<BookModel> list = new List<BookModel>();
                list.AddRange(TeachMatlModelList);
                list.AddRange(TeachAssModelList);
                list.AddRange(ExcResourceModelList);
                list.AddRange(MbookModelList);
                list.AddRange(OutReadModelList);
                list.AddRange(ProjectModelList);
                list.AddRange(TachMatlPreparationModelist);


                return list;
            }
        }

        /// <summary>
        /// 民品通过ID查找对象
        /// </summary>
        /// <param name="id">民品ID</param>
        /// <returns>返回民品对象，如没有返回空</returns>
        public BookModel FindCommityByid(string id)
        {
            if (BookModelList == null)
                return null;

            BookModel model = null;
            // Linear search by commidity.id. Count() and First() each run the query, and each run
            // reads BookModelList, which builds a new combined list.
            IEnumerable<BookModel> result = from item in BookModelList where item.commidity.id == id select item;

            // Returns the first match, or null when no model has that id.
            if (result.Count() > 0)
            {
                model = result.First();
            }

            return model;
        }


        //手册页中已被删除的情况下，可以重新获取已经删除的备课，以便进行查看
        /// <summary>
        /// 从数据库中查询备课
        /// </summary>
        /// <param name="id">备课的ID</param>
        /// <returns></returns>
        public TeachMatlPreparationModel FindTeachMatlPreparationModelByidFromDB(string id)
        {
            // Reads straight from the database instead of the in-memory lists.
            commidity _commidity = CommidityCrud.Instance.FindCommidity(id);
            if (_commidity == null)
            {
                return null;
            }
            // The returned model is new and is not added to any list, and its commidity_book is
            // loaded at once instead of through InitCommidityEx.
            TeachMatlPreparationModel item = new TeachMatlPreparationModel() { commidity = _commidity };
            item.commidity_book = CommidityCrud.Instance.FindCommidityEx(_commidity);
            return item;
        }
        public List<MultimediaBookPreparationModel> TachMatlPreparationModelist
        {
            get
            {
                return _teachMatlPreparationModelist;
            }
        }
        public List<TeachAssModel> TeachAssModelList
        {
            get
            {
                return _teachAssModelList;
            }
        }

        public List<TeachMatlModel> TeachMatlModelList
        {
            get
            {
                return _teachMatlModelList;
            }
        }

        public List<MultimediaBookModel> MbookModelList
        {
            get
            {
                return _mbookModelList;
            }
        }

        public List<ExcResourceModel> ExcResourceModelList
        {
            get { return _excResourceModelList; }
        }

        public List<OutReadModel> OutReadModelList
        {
            get { return _outReadModelList; }
        }

        public List<ProjectModel> ProjectModelList
        {
            get { return _projectModelList; }
        }

        public List<CoursewareModel> CoursewareModelList
        {
            get { return _coursewareModelList; }
        }

        //未保存的备课 电子笔记使用
        public MultimediaBookPreparationModel notSaveCourseware;
        /// <summary>
        /// The property and the public field share the same value; neither Init1 nor Dispose
        /// touches it.
        /// </summary>
        public MultimediaBookPreparationModel NotSaveCourseware
        {
            get { return notSaveCourseware; }
            set { notSaveCourseware = value; }
        }

        public static CommidityQueue Instance
        {
            get
            {
                // Creates the instance on first access; its lists stay null until Init1 is called
                // on it.
                if (_instance == null)
                    _instance = new CommidityQueue();
                return _instance;
            }
        }
        public static void DisposeInstance()
        {
            // Only drops the reference without calling Dispose, so lists already handed out keep
            // their contents, and the next Instance read starts with null lists.
            if (_instance != null)
                _instance = null;
        }
        public void Dispose()
        {         
            // Empties the lists in place, so callers holding references from the properties see
            // them empty. Clear on a list Init1 never created throws NullReferenceException.
            _excResourceModelList.Clear();
            _teachAssModelList.Clear();
            _teachMatlModelList.Clear();
            _mbookModelList.Clear();
            _outReadModelList.Clear();
            _coursewareModelList.Clear();
            _projectModelList.Clear();
        }


        #endregion

    }
}
