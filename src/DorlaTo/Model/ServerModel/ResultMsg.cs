/*
 * These reply shapes share result and info strings. ResultMsg keeps data as raw text. ResultModel
 * nests a DESKeyModel with an id, key strings, a description and an integer secType.
 */
namespace DorlaTo.Model.ServerModel
{
    public class ResultMsg
    {
        public string result { get; set; }
        public string info { get; set; }
        public string data { get; set; }

    }


    public class ResultModel
    {
        public string result { get; set; }
        public string info { get; set; }
        public DESKeyModel data { get; set; }
    }

    public class DESKeyModel
    {
        public int id { get; set; }
        public string key { get; set; }
        public string appkey { get; set; }
        public string descr { get; set; }
        public int secType { get; set; }
    }
    
    
}
