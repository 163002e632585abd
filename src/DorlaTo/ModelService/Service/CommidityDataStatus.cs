/*
 * Changes one status field of a commodity and writes the whole record back to the DB_Core
 * repository. Each setter first updates the passed object in memory and then saves it through a
 * fresh commodity DAO. The caller's instance therefore already holds the new value after the call.
 */
using DorlaTo.DataAccess;
using DorlaTo.Model.Database;


namespace DorlaTo.ModelService.Service
{
     /// <summary>
    /// 书库资源状态类
    /// 操作数据库
    /// </summary>
    public class CommidityDataStatus
    {
        /// <summary>
        /// Built lazily by Instance; unlike CommidityCrud, no method here clears it.
        /// </summary>
        private static CommidityDataStatus instance;
        public static CommidityDataStatus Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CommidityDataStatus();
                }
                return instance;
            }
        }

        public void SetDataDeleteStatus(commidity com, long deleteStatus)
        {
            // The in-memory change comes before UpdateCommidity so that the saved record includes
            // it; com must not be null.
            com.SetDataDeleteStatus(deleteStatus);
            DaoFactory.CreateCommidityDao(RepositoryType.DB_Core).UpdateCommidity(com);
        }

        public void SetDataPackStatus(commidity com, long packStatus)
        {
            com.SetDataPackStatus(packStatus);
            DaoFactory.CreateCommidityDao(RepositoryType.DB_Core).UpdateCommidity(com);
        }

        public void SetDataRegistStatus(commidity com, long registStatus)
        {
            com.SetDataRegistStatus(registStatus);
            DaoFactory.CreateCommidityDao(RepositoryType.DB_Core).UpdateCommidity(com);
        }

        public void SetDataUploadStatus(commidity com, long uploadStatus)
        {
            com.SetDataUploadStatus(uploadStatus);
            DaoFactory.CreateCommidityDao(RepositoryType.DB_Core).UpdateCommidity(com);
        }

        public void SetDataSave2ShelfStatus(commidity com, long save2shelfStatus)
        {
            // Each setter call is its own write, so setting two statuses costs two updates.
            com.SetDataSave2ShelfStatus(save2shelfStatus);
            DaoFactory.CreateCommidityDao(RepositoryType.DB_Core).UpdateCommidity(com);
        }
    }
}
