/*
 * A class name and number with its creator, marked Serializable. The Result class wraps a list of
 * them, and QaClassInfo has the same fields plus class_id.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    [Serializable]
    public class JoinClassNameAndNum
    {
        public  string class_name;
        public string class_num;
        public string s_creator;
        public string s_creator_id;      
    }

    public class JoinClassNameAndNumResult
    {
        public List<JoinClassNameAndNum> result;
    }
}
