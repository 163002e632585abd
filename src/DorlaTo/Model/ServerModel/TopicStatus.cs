/*
 * The rate of one topic for one homework in one class. The rate is held as a string.
 */
namespace DorlaTo.Model.ServerModel
{
    public class TopicStatus
    {
        public string classId;
        public string homeworkId;
        public string rate;
        public string topicId;
    }
}
