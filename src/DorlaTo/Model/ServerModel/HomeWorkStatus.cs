/*
 * The status of one homework for one class. The counts for total, on-time, timeout, unfinished and
 * to-mark students, the four letter counts and the class correct rate are ints, while completeRate
 * stays a string.
 */
namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkStatus
    {
        public string classId;
        public string className;
        public string completeRate;
        public string deadLine;
        public string homeworkId;
        public int needMarkNumber;
        public int ontimeNumber;
        public string ownerId;
        public string publishTime;
        public string sState;
        public string subject;
        public string subjectId;
        public int timeoutNumber;
        public string title;
        public int totalNumber;
        public int unfinishedNumber;
        public int aCount;
        public int bCount;
        public int cCount;
        public int dCount;
        public int classCorrectRate;
    }
}
