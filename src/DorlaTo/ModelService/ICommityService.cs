using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Common;

using DorlaTo.DataAccess;
using DorlaTo.ICore.Bus;



namespace DorlaTo.ModelService
{
    /// <summary>
    /// The service owns disposable state, so callers must dispose it once they are done with the
    /// reading session.
    /// </summary>
    public interface ICommityService : IDisposable
    {
        /// <summary>
        /// 当前阅读的缓存对象
        /// </summary>
        CurrentCommidity CurrentCommidity { set; get; }


        /// <summary>
        /// The bookshelf list exposes only a getter, so callers change its contents in place rather
        /// than replacing the list.
        /// </summary>
        List<BookModel> BookModelList { get; }

        /// <summary>
        /// teachassmodel流程
        /// </summary>
        List<TeachAssModel> TeachAssModelList { get; }
        /// <summary>
        /// teachmatlmodel流程
        /// </summary>
        List<TeachMatlModel> TeachMatlModelList { get; }
        /// <summary>
        /// mbookmodel流程
        /// </summary>
        List<MultimediaBookModel> MbookModelList { get; }
        /// <summary>
        /// Excreasourcemodel流程
        /// </summary>
        List<ExcResourceModel> ExcResourceModelList { get; }
        /// <summary>
        /// 课件对象
        /// </summary>
        List<DorlaTo.Model.TeachModel.ProjectModel> ProjectModelList { get; }
        /// <summary>
        /// 课件对象
        /// </summary>
        List<DorlaTo.Model.TeachModel.CoursewareModel> CoursewareModelList { get; }
        /// <summary>
        /// 所有备课素材
        /// </summary>
        List<MultimediaBookPreparationModel> TachMatlPreparationModelist { get; }
        /// <summary>
        /// 存储是否更改
        /// </summary>
        bool Altered { get; set; }

        /// <summary>
        /// 是否需要保存备课  多媒体资源
        /// </summary>
        /// <param name="commityId"></param>
        /// <returns></returns>
        bool IsNeedSaveMultimediaBook(string commityId);

        /// <summary>
        /// 添加到书架，同时发通知
        /// </summary>
        /// <param name="commityId"></param>
        /// <returns></returns>
        bool SetSave2ShelfSignAndNotify(string commityId);


        /// <summary>
        ///   在备课素材保存的方法， 用于知道已经保存过了.
        /// </summary>
        /// <param name="commityId"></param>
        /// <returns></returns>
        bool CancelSaveCommidityBook(string commityId);


        /// <summary>
        /// 删除一个资源
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>

        bool DeletCommity(BookModel model);

        /// <summary>
        /// 安全添加，避免已存在的资源进入阅读
        /// </summary>
        /// <param name="model"></param>
        void DeletCommityFalse(TeachMatlModel model);

        /// <summary>
        /// 判断使用手型还是翻页阅读
        /// </summary>
        /// <returns></returns>
        bool UseWhichReader();

        /// <summary>
        /// 打开资源，获得详细的资源信息
        /// </summary>
        /// <param name="model"></param>
        void OpenCommity(BookModel model);


        /// <summary>
        /// 根据资源Id，在数据库中查找相关资源
        /// </summary>
        /// <param name="id"> 资源id </param>
        /// <returns></returns>
        BookModel FindCommityByid(string id);
        /// <summary>
        /// 删除一个最近阅读
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        void DeletCommityFromRecentRead(BookModel model);

        /// <summary>
        /// 更改数据库资源数据
        /// </summary>
        /// <param name="model"></param>

        void UpdateCommity(BookModel model);

        /// <summary>
        /// 通过筛选类判断书架是否能显示该教材
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool ShouldShow(BookModel model);


        /// <summary>
        /// 判断是否能打开
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool CanOpenCommity(BookModel model);
        /// <summary>
        /// Raises DateChanged so that listeners refresh once the underlying resource data has
        /// changed.
        /// </summary>
        void CallDateChange();

        #region Event

        /// <summary>
        /// These four events carry the affected resource in CommityEventArgs and fire after add,
        /// delete, open and update respectively.
        /// </summary>
        event EventHandler<CommityEventArgs> AddCommityHandler;
        event EventHandler<CommityEventArgs> DeletedCommityHandler;
        event EventHandler<CommityEventArgs> OpenCommityHandler;
        event EventHandler<CommityEventArgs> UpdateCommityHandler;
        /// <summary>
        /// DateChanged carries no payload, so subscribers must re-read the lists they show.
        /// </summary>
        event EventHandler DateChanged;
        #endregion
        /// <summary>
        /// 保存一个资源
        /// </summary>
        /// <param name="model"></param>
        /// <param name="converFullFileName"></param>
        /// <param name="entityFileName"></param>
        /// <param name="destFileName"></param>
        /// <returns></returns>
        bool Save(BookModel model, string converFullFileName, string entityFileName, string destFileName, object saveProgress = null);

        /// <summary>
        /// 导入一个资源，在程序启动是一定要调用并修改配置文件
        /// </summary>
        /// <param name="epubFileName"></param>
        /// <param name="readProgress"></param>
        /// <returns></returns>
        bool ImportFile(string epubFileName, object readProgress);
        /// <summary>
        /// This overload takes no progress object, so callers that need progress reporting use the
        /// overload returning bool.
        /// </summary>
        void ImportFile(string epubFileName);
        #region     创建资源对象
        /// <summary>
        /// 创建新的演示文档对象
        /// </summary>
        /// <param name="tmodel"></param>
        /// <returns></returns>
        MultimediaBookModel CreatNewMultimediaBook(TeachMatlModel tmodel);

        /// <summary>
        /// The multimedia book of a textbook: the one linked to it in the queue, else a new one linked to it.
        /// </summary>
        MultimediaBookModel GetMutiBook(TeachMatlModel tmodel);

        /// <summary>
        /// This takes no arguments, unlike CreatNewMultimediaBook, which needs a source
        /// TeachMatlModel.
        /// </summary>
        ExcResourceModel CreatNewExcResource();

        #endregion
        /// <summary>
        /// 导出选中资源
        /// </summary>
        /// <param name="model">
        /// </param>
        /// <param name="fileName">解压的目录名称</param>
        /// <param name="readProgress"></param>
        /// <returns></returns>
        void ExportData(BookModel model, string fileName, object readProgress = null);

        /// <summary>
        /// 导入课件
        /// </summary>
        /// <param name="fileName">
        /// </param>
        /// <param name="readProgress"></param>
        /// <param name="commidity"></param>
        /// <returns></returns>
        BookModel ImportFromFile(string fileName, object readProgress, object commidity);

        /// <summary>
        /// 移动动画文件
        /// </summary>
        void MoveCartoonFile();


        /// <summary>
        /// The platform id is looked up against local books, and the returned string identifies the
        /// matching local copy.
        /// </summary>
        string HasLocalBook(string platformid);
        /// <summary>
        /// 动作总线设置
        /// </summary>
        /// <param name="teachBus"></param>
        void SetTeachProjectAction(ITeachBus teachBus);

        /// <summary>
        /// 创建一个新的备课素材对象包括 章  节 课 资源
        /// </summary>
        /// <param name="_tiachMatl"></param>
        /// <param name="_Chapter"></param>
        /// <returns></returns>
        MultimediaBookPreparationModel CreatOpenTeachMatlPreparationModel(TeachMatlModel _tiachMatl, Common.Catelog.Charpter _Chapter);

    }

   
}
