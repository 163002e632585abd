/*
 * QaResult is a bare result flag, and BestAnswer extends it with info. JoinClassResult pairs a
 * permission flag with an array of QaClassInfo, and each QaClassInfo holds a class id, name,
 * number and creator.
 */
namespace DorlaTo.Model.ServerModel
{
    public class QaResult
    {
        public bool result;
    }

    public class JoinClassResult
    {
        public bool permission { get; set; }
        
        public QaClassInfo[] getJoinClassNameAndNum { get; set; }
    }
    
    public class QaClassInfo
    {
        public string class_id { get; set; }
        
        public string class_name { get; set; }
        
        public string class_num { get; set; }
        
        public string s_creator { get; set; }
        
        public string s_creator_id { get; set; }
    }
    
    public class BestAnswer : QaResult
    {
        public string info { get; set; }
    }
}
