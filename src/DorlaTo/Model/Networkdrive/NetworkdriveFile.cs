/*
 * One file in a network drive listing: its IDs, the directory it sits in, name and suffix, byte
 * size, file and media types, timestamps, and zjpt hash and key.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveFile
    {
        public string file_id;
        public string netdrv_id;
        public string logicdir_id;
        public string title;
        public string suffix;
        public string upload_relative_url;
        public long size;
        public int file_type;
        public string file_type_name;
        public int media_type;
        public string media_type_name;
        public string create_time;
        public string modified_time;
        public string zjpt_hash;
        public string zjpt_key;
        /// <summary>
        /// The size as shown in the list, e.g. "1.5 KB".
        /// </summary>
        public string ShowSize;
    }
}
