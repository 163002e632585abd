/*
 * Builds a new, empty courseware project whose commodity record is filled with defaults and the
 * current user, and prepares its thumbnail directory. MakeCoverFile copies a default bookshelf
 * image to a book's cover path.
 */
using System;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.Database;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using System.IO;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.ModelService.TeachAction
{
    public class ProjectAction
    {
        public ProjectAction()
        { 
            
        }

        public ProjectModel CreateProject()
        {
            ProjectModel project = new ProjectModel();
            #region commidity
            commidity comm = project.commidity;

            // Each new project gets fresh platform and record ids; the teach_project record below
            // reuses comm.id, so both records share one key.
            comm.platform_id = commidity.GenerateEncKey(null);
            comm.user_platform_id = GlobalVariant.Instance.User.id;
            comm.id = comm.MakePid();
            comm.relation_com_id = string.Empty;
            comm.com_name = "";

            comm.com_type = 1000; //项目类型对应的id
            // The type, content and user group names are looked up in the system dictionary by id;
            // only the type name has a fallback, used when the lookup returns null or empty.
            comm.com_type_name = SysDicHelper.MapId2Name((int)comm.com_type);
            if (string.IsNullOrEmpty(comm.com_type_name))
                comm.com_type_name = "课件";
            comm.content_type = 181; //内容类型对应的id 普通
            comm.content_type_name = SysDicHelper.MapId2Name((int)comm.content_type);
            comm.usergroup_type = 195; //用户组类型对应的id  全部用户ID
            comm.usergroup_name = SysDicHelper.MapId2Name((int)comm.usergroup_type);
            comm.shelf_type = 0; //上架类型
            comm.price = 0;

            // Timestamps use the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss) in local time; each
            // DateTime.Now call is separate, so the values can differ slightly.
            comm.book_in_time = DateTime.Now.ToString("s");
            comm.modified_time = DateTime.Now.ToString("s");

            comm.importer = GlobalVariant.Instance.User.account;
            comm.modifier = GlobalVariant.Instance.User.account;
            comm.sys_version = "3.0.0.0";
            comm.download_times = 0;
            comm.recommend = 0;

            comm.imported_time = DateTime.Now.ToString("s");
            comm.last_read_time = DateTime.Now.ToString("s");
            comm.last_read_pageindex = 0;

            comm.download_time = DateTime.Now.ToString("s");
            comm.update_time = DateTime.Now.ToString("s");
            comm.data_status = 0;
            #endregion

            #region

            teach_project teach_project=project.Teach_project;
            teach_project.id = comm.id;
            teach_project.tag = "http://valtetro.com/";
            #endregion

            // The thumbnail directory is cleared, or created if missing, so the new project starts
            // with no thumbnails.
            FileHelper.ClearOrCreatePath(project.ThumbsDir);
            return project;
        }

        public string  MakeCoverFile( BookModel bookModel)
        {
            string defaultImg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", @"bookshelf\kejian_zenmevex.png");
            
            // Every book gets a copy of the same default image; the returned path is the book's
            // cover path, not the source image.
            FileHelper.CopyFile(defaultImg, bookModel.ConverFullFileName);
            return bookModel.ConverFullFileName;
        }
    }
}
