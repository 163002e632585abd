/*
 * Listing response with a result code and two arrays: chapter-linked entries in _APP_RESULT_LIST
 * and typed file records in _APP_RESULT_LIST2.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveListRet
    {
        public int _APP_RESULT_OPT_CODE;
        public NetWorkDriveList[] _APP_RESULT_LIST;
        /// <summary>
        /// The drive's files (the listing the teaching module shows).
        /// </summary>
        public NetworkdriveFile[] _APP_RESULT_LIST2;

    }
    /// <summary>
    /// Every field here is a string, including the size and type codes, whereas NetworkdriveFile
    /// holds size as long and its types as int, so values need converting when moving between the
    /// two.
    /// </summary>
    public class NetWorkDriveList
    {
        public string chapter_id;
        public string chapter_name;
        public string com_id;
        public string com_name; 
        public string create_time; 
        public string delete_state;
        public string device_id;
        public string down_numb; 
        public string file_id;
        public string file_type;
        public string file_type_name;
        public string media_type;
        public string media_type_name;
        public string modified_time;
        public string netdrv_id; 
        public string owner_id;
        public string owner_name; 
        public string relative_url; 
        public string share_state; 
        public string size; 
        public string suffix; 
        public string title; 
    }
}
