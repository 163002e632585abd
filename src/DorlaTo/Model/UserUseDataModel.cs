/*
 * Collects one recording session of user activity: identity, environment details, and a list of
 * actions added one at a time through AddUserAction.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Model
{
    public class UserUseDataModel
    {
        public string AppName { get; set; }
        public string UserId { get; set; }
        public string Id { get; set; }
        public string CurrentVersion { get; set; }

        public DateTime StartRecordTime { get; set; }

        public DateTime EndRecordTime { get; set; }

        public string rely_hardware { get; set; }
        public string rely_os { get; set; }
        public string rely_os_version { get; set; }
        public string rely_soft { get; set; }
        public string rely_soft_version { get; set; }


        public List<UserActionModel> UserActionList { get; set;}

        /// <summary>
        /// Start and end both take the same construction time, and each instance gets a new GUID
        /// string as its Id.
        /// </summary>
        public UserUseDataModel() 
        {
            UserActionList = new List<UserActionModel>();
            EndRecordTime = StartRecordTime = DateTime.Now;
            Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// An exception thrown while building the UserActionModel is only written to the console;
        /// that action is dropped and the caller sees no error.
        /// </summary>
        public void AddUserAction(string _key, string actTime,string actId, Dictionary<string, string> _value)
        {
            try
            {
                //构建UserActionModel
                UserActionModel _userActionModel = new UserActionModel(_key, actTime, actId, _value);

            //添加到列表
            UserActionList.Add(_userActionModel);
            
            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        
        }

    }
}
