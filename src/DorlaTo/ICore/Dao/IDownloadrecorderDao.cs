using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface IDownloadrecorderDao
    {
        void AddDownloadrecorder(downloadrecorder model);
        void DeleteDownloadrecorder(downloadrecorder model);
        void DeleteAllDownloadrecorder();
        void UpdateDownloadrecorder(downloadrecorder model);
        IEnumerable<downloadrecorder> GetDownloadrecorderByCriteria(Expression<Func<downloadrecorder, bool>> predicate);
        bool TryGetDownloadrecorder(Expression<Func<downloadrecorder, bool>> predicate, out downloadrecorder model);
        /// <summary>
        /// Keeps at most maxrecord records of the user with the given status, deleting the oldest.
        /// </summary>
        void DeletMoreRecord(string userid, int data_status, int maxrecord);
    }
}
