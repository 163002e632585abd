/*
 * Declares recording of user actions by key, time and ID with pair or Hashtable values, plus
 * saving and uploading a local file.
 */
using System;
using System.Collections;
using DorlaTo.Model;

namespace DorlaTo.ICore.IUserAtionRec
{
    public interface IUserActionService
    {
        #region 操作记录
        void AddUserAction(string key, DateTime actTime, string actId, params ValueKeyPair[] value);

        void AddUserAction(string key, DateTime actTime, string actid, Hashtable value);

        void AddUserActionTime(string key);

        void SaveLocalFile();

        void UploadLocalFile();

        #endregion
    }
}
