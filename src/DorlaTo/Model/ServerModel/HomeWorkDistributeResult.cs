/*
 * HomeWorkDistributeResult gathers one distribution with its homework, classes, status,
 * attachments, status for each topic and three member lists. The Collections class wraps it under
 * result. Its members match GetComHomeWorkInfoByUser plus homeWorkDistribute.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkDistributeResultCollections
    {
        public HomeWorkDistributeResult result;
    }
    
    public class HomeWorkDistributeResult
    {
        public HomeWorkDistribute homeWorkDistribute;
        public List<StudentClass> classList;
        public HomeWork homeWork;
        public HomeWorkStatus homeWorkSta;
        public List<HomeWorkDisAtt> attList;
        public List<RelClassUser> timeoutMem;
        public List<RelClassUser> ontimeMem;
        public List<RelClassUser> unfinishedMem;
        public List<TopicStatus> homeWorkTopicSta;
    }
}
