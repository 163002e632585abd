/*
 * Bundles one homework with its classes, attachments, status counts and status for each topic,
 * plus three member lists for timeout, on-time and unfinished. The Result class wraps the bundle
 * under result.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class GetComHomeWorkInfoByUser
    {
        public List<StudentClass> classList;
        public HomeWork homeWork;
        public List<HomeWorkDisAtt> attList;
        public HomeWorkStatus homeWorkSta;
        public List<RelClassUser> timeoutMem;
        public List<RelClassUser> ontimeMem;
        public List<RelClassUser> unfinishedMem;
        public List<TopicStatus> homeWorkTopicSta;
    }

    public class GetComHomeWorkInfoByUserResult
    {
        public GetComHomeWorkInfoByUser result;
    }
}
