/*
 * Saves and loads the teaching project held on the shared DbData serializer, along with the
 * project's default page fill. Save creates the project's paint, user resource and thumbnail
 * directories, places the commidity and teach_project records on DbData, and queues the default
 * fill. Load reads those same two records back from DbData and loads the default fill through
 * FillDao.
 */
using System.Reflection;
using log4net;
using DorlaTo.Common.Extension;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.CommidityModel;
using commidity = DorlaTo.Model.Database.commidity;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;
using System;
using DorlaTo.Model;
using DorlaTo.ICore.Dao;

namespace DorlaTo.ModelService.TeachAction.DaoAction
{
    public class ProjectDao
    {
        private static ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public void Save(ProjectModel projectModel,IProgress progress)
        {
            PreparePath(projectModel);

            // CommidityEx is cast to teach_project and given the default fill's id. The same id is
            // also written onto the teach_project placed on DbData below.
            teach_project tpBook = (teach_project)projectModel.CommidityEx;
            tpBook.def_page_fill_id = projectModel.DefaultFillModel.Fill.id;

                Factory.DbData.commidity = projectModel.commidity;
                Factory.DbData.teach_project = projectModel.Teach_project;

                Factory.DbData.teach_project.def_page_fill_id = projectModel.DefaultFillModel.Fill.id;
                Factory.DbData.Addfill(projectModel.DefaultFillModel);
        }

        public void PreparePath(ProjectModel projectModel)
        {
            FileHelper.CreateDirectoy(projectModel.GetPaintDir());   //创建"该教材名称"文件夹    //途鸦的位置
            FileHelper.CreateDirectoy(projectModel.GetUserResourceDir());   //创建"该教材名称"文件夹     //文本框的位置
            FileHelper.CreateDirectoy(projectModel.ThumbsDir);    //创建"该教材名称"文件夹    //缩略图的位置
        }

        public ProjectModel Load()
        {
            var m = new ProjectModel();

            m.commidity = Factory.DbData.commidity;

            m.Teach_project = Factory.DbData.teach_project;

            // The teach_project must already be on DbData, because its def_page_fill_id selects
            // the fill. FillDao.Load returns null for the fill if loading throws.
            m.DefaultFillModel = Factory.GetFillDao.Load(m.Teach_project.def_page_fill_id);

            return m;
        }

        /// <summary>
        /// Returns whatever project row TryGetProject finds with the given id.
        /// </summary>
        private teach_project FindPrject(string id)
        {
            teach_project d;
            var projectDao = MyApp.Facade.DaoLayer().CreateTeachProjectDao();

            projectDao.TryGetProject(p => p.id == id, out d);

            return d;
        }

        public TeachActionFactory Factory { get; set; }
    }
}
