/*
 * Stores file-transfer records as downloadrecorder rows in the remote repository, and reads,
 * updates and prunes them. Every method gets a new DAO from DaoFactory for RepositoryType.Remote,
 * so no DAO is kept between calls. Lookups by id go through GetdownloadrecorderbyId, so status
 * changes and deletes do nothing when no row matches. Rows are tied to the current user through
 * GlobalVariant.Instance.User, which must be set before adding or listing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.Database;

namespace DorlaTo.TransferTool
{
    public class downloadrecorderDBHelper
    {
        /// <summary>
        /// Static logger shared by all instances; only GetAlldownloadrecorder writes to it.
        /// </summary>
        private static log4net.ILog _logger = log4net.LogManager.GetLogger("downloadrecorderDBHelper");

        /// <summary>
        /// Builds a new record marked UnCompletion, with start and end times both set to now as
        /// local-culture strings, size 0 and an empty target name. The server list is serialized by
        /// FtpServerInf.GetXml, and commitityid is kept in db_data.
        /// </summary>
        public void AddFtp(IEnumerable<FtpServerInf> ftpsinf, FileTransferInf ftptransinf,string commitityid)
        {
            var down = new downloadrecorder
            {
                downloadrecorderStatus = downloadrecorderStatus.UnCompletion,
                endtime = DateTime.Now.ToString(),
                id = ftptransinf.ID,
                FtpServerInf = FtpServerInf.GetXml(ftpsinf),
                size = 0,
                starttime = DateTime.Now.ToString(),
                tempfilename = ftptransinf.LocalFileName,
                targetfilename = "",
                title = ftptransinf.Title,
                url = ftptransinf.RemoteFileName,
                user_id = GlobalVariant.Instance.User.id,
                TransferTyp = TransferTyp.ftp,
                db_data = commitityid
            };
            DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).AddDownloadrecorder(down);
        }

        /// <summary>
        /// Saves a caller-built entity as it is, with no defaults filled in.
        /// </summary>
        public void AddFtp(downloadrecorder entity)
        {
            DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).AddDownloadrecorder(entity);
        }

        /// <summary>
        /// Unlike the FTP overload, this takes size from RemoteFileSize, leaves serverinf empty and
        /// stores nothing in db_data.
        /// </summary>
        public void AddHttp( FileTransferInf ftptransinf)
        { 
            var down = new downloadrecorder
            {
                downloadrecorderStatus = downloadrecorderStatus.UnCompletion,
                endtime = DateTime.Now.ToString(),
                id = ftptransinf.ID,
                serverinf = "",
                size = ftptransinf.RemoteFileSize,
                starttime = DateTime.Now.ToString(),
                tempfilename = ftptransinf.LocalFileName,
                targetfilename = "",
                title = ftptransinf.Title,
                url = ftptransinf.RemoteFileName,
                user_id = GlobalVariant.Instance.User.id,
                TransferTyp = TransferTyp.http
            };
            DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).AddDownloadrecorder(down);
        }

        public downloadrecorder GetdownloadrecorderbyId(string id)
        {
            downloadrecorder entity = null;
            var entitylist =DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).GetDownloadrecorderByCriteria(item => item.id == id);
            // Returns null when no row has the id; if several do, the first one the DAO returns is
            // used.
            if (entitylist.Count() > 0)
            {
                entity = entitylist.First();
            }
            return entity;
        }

        public void DeleteddownloadrecorderbyId(string id)
        {
            var entity = GetdownloadrecorderbyId(id);
            if (entity != null)
            {
                DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).DeleteDownloadrecorder(entity);
            }
        }

        /// <summary>
        /// Only the status is changed, but the whole loaded entity is written back.
        /// </summary>
        public void SetTransferStatus(string id, downloadrecorderStatus staus)
        {
            var entity= GetdownloadrecorderbyId(id);
            if(entity!=null)
            {
                entity.downloadrecorderStatus=staus;
                DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).UpdateDownloadrecorder(entity);
            }  
        }

        /// <summary>
        /// A null entity is ignored rather than passed to the DAO.
        /// </summary>
        public void Updatepdownloadrecorder(downloadrecorder entity)
        {
            if (entity != null)
            {
                DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).UpdateDownloadrecorder(entity);
            }
        }

        public List<downloadrecorder> GetAlldownloadrecorder( TransferTyp ttp)
        {
            List<downloadrecorder> downloadrecordList = new List<downloadrecorder>();
            try
            {
                // The user id is copied into a local so the criteria lambda compares against a
                // plain value.
                var user_id = GlobalVariant.Instance.User.id;
                var downloadtype = (int)ttp;
                try
                {
                    // Keeps only the current user's rows whose downloadtype equals the integer
                    // value of ttp.
                    downloadrecordList = DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).GetDownloadrecorderByCriteria(item => ( item.user_id == user_id) &&item.downloadtype == downloadtype).ToList();
                }
                catch
                {
                    // When the query throws, DeleteAllDownloadrecorder is called and an empty list
                    // is returned instead of the error.
                    DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).DeleteAllDownloadrecorder();
                    _logger.Debug("出现错误清空上传下载数据记录");
                    downloadrecordList = new List<downloadrecorder>();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the query, such as reading the user or the cleanup
                // itself throwing, and still returns an empty list.
                _logger.Debug(ex);
                downloadrecordList = new List<downloadrecorder>();
            }
            return downloadrecordList;
        }

        public void DeletMoreRecord(string userid, int data_status, int maxrecord)
        {
 
              // The arguments go straight to the DAO, which decides how maxrecord and data_status
              // limit what is deleted.
              DaoFactory.CreateDownloadrecorderDao(RepositoryType.Remote).DeletMoreRecord(userid, data_status, maxrecord);
        }
    }
}
