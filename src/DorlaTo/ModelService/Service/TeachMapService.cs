/*
 * Builds a teaching-map list of resources from the local SQLite store for the current user, a
 * product id and a chapter id. The last query's result is cached and serves single-resource
 * lookups, so GetResourceList must run before GetResource. GetType maps a file extension to one of
 * the folder names doc, pic, audio, video or tpc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Common.ResManager;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess;
using DorlaTo.Model.UIModel;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.ModelService.Service
{
    public class TeachMapService
    {
        private string _uid;

        /// <summary>
        /// 资源集合
        /// </summary>
        private IEnumerable<resource> _ress;

        public TeachMapService()
        {
            // The user id is read once here; a later change of the global user does not affect
            // this instance.
            _uid = GlobalVariant.Instance.User.id;
        }

        /// <summary>
        /// 获取资源Vo类型资源(Application)
        /// </summary>
        /// <param name="resourceId">资源Id</param>
        /// <returns>对应的资源Vo</returns>
        public ResourceVo GetResource(string resourceId)
        {
            // Converts every cached entity to a ResourceVo, then returns the first whose id equals
            // resourceId, or null if none does. It needs _ress set by GetResourceList, since the
            // ToList call fails while it is still null.
            var data = new List<ResourceVo>();
            var resVo = new ResourceVo();
            _ress.ToList().ForEach(p => data.Add(ResourceVo.FromEntity(p)));
            resVo = data.Where(vo => vo.id.Equals(resourceId)).FirstOrDefault();
            return resVo;
        }

        /// <summary>
        /// 获取资源列表
        /// </summary>
        /// <param name="bookid">商品Id</param>
        /// <param name="chapterId">章节Id</param>
        /// <returns>资源集合</returns>
        public TeachMapModel GetResourceList(string bookid, string chapterId)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.Sqlite);
            // Keeps only rows matching this user, product and chapter, and stores them in _ress
            // for GetResource.
            _ress = resourceDao.GetResourcesByCriteria(res => res.user_platform_id == _uid && res.commidity_id == bookid && res.chapter_id == chapterId);
            var model = new TeachMapModel();
            var rics = new List<ResourceModel>();
            var item = new Item();
            foreach (var o in _ress)
            {
                // Skips rows whose res_format is not exactly "resource", and rows whose res_type
                // is in the blacklist with any value other than "local". A type mapped to "local"
                // is kept; the same type mapped to "hide" is dropped.
                if (!"resource".Equals(o.res_format) || ( BlackList.BlacklistType.ContainsKey(o.res_type) && !"local".Equals(BlackList.BlacklistType[o.res_type])))
                {
                    continue;
                }
                var ric = new ResourceModel();
                ric.resourceid = o.id;
                ric.name = o.title;
                ric.active = false;
                // The display type is derived from res_type through the image helper and stored as
                // text, while restype keeps the raw value.
                ric.type = ResImageHelper.GetInstance().GetResTypeByFormat(o.res_type).ToString();
                ric.restype = o.res_type;
                ric.formatname = o.format_name;
                ric.filename = o.filename;
                ric.path = o.path;
                ric.platformid = o.commidity_platform_id;
                rics.Add(ric);
            }
            // An empty chapter still yields an Item whose items list is empty rather than null.
            model.Resource = item;
            model.Resource.items = rics;
            return model;
        }

        ///<summary>  
        ///通过资源类型得到取得对应的Swf文件地址  
        ///</summary>  
        ///<param name="type">资源类型</param>
        ///<returns>返回Swf文件所在文件夹的名字</returns>
        public string GetType(string type)
        {
            // Lowercased first, so "JPG" and "jpg" both give "pic", and "Mp4" gives "video"; a
            // null type throws here.
            type = type.ToLower();
            string strType = string.Empty;
            switch (type)
            {
                case "txt":
                case "xml":
                case "rtf":
                case "doc":
                case "docx":
                case "ppt":
                case "pptx":
                case "xls":
                case "xlsx":
                case "pdf":
                case "pdfx":
                    strType = "doc";
                    break;
                case "jpg":
                case "jpeg":
                case "gif":
                case "bmp":
                case "png":
                case "tif":
                    strType = "pic";
                    break;
                case "mp3":
                case "mid":
                case "wma":
                case "wav":
                case "m4a":
                case "voc":
                case "flac":
                    strType = "audio";
                    break;
                case "rmvb":
                case "flv":
                case "mkv":
                case "wmv":
                case "mp4":
                case "f4v":
                case "mpg":
                case "asf":
                case "webm":
                case "mov":
                case "avi":
                case "swf":
                    strType = "video";
                    break;
                case "tpc":
                    strType = "tpc";
                    break;
                // Unlisted extensions leave strType as string.Empty.
                default:
                    break;
            }
            return strType;
        }
    }
}
