/*
 * Shapes passed around when publishing and reviewing homework. TEXTBOOK_CHAPTER is one chapter
 * node, and ExerciseBookReveal carries a book, its chapters and a selected chapter.
 * PublishExamination groups the picked examinations by chapter. The result classes pair homework
 * ids and paths with TopicModel lists and statistics.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class TEXTBOOK_CHAPTER
    {
        public string id { get; set; }
        public string cha_name { get; set; }
        public string up_id { get; set; }
        public string cha_number { get; set; }
        /// <summary>
        /// cha_order is the only int, while up_id and tb_id are strings.
        /// </summary>
        public int cha_order { get; set; }
        public string cha_describe { get; set; }
        public string tb_id { get; set; }
    }

    public class ExerciseBookReveal
    {
        public string bookid { get; set; }
        public string subjectId { get; set; }
        public string homeworkpath { get; set; }
        public List<TEXTBOOK_CHAPTER> chapterlist { get; set; }
        public string chapterid { get; set; }
        public bool viewModel { get; set; }
        public string bookTitle { get; set; }
    }

    public class PublishExamination
    {
        public string bookid { get; set; }
        /// <summary>
        /// Holds one ChapterExam per chapter, each with its own list of examination strings.
        /// </summary>
        public List<ChapterExam> examdata { get; set; }
    }

    public class ChapterExam
    {
        public string chapterid { get; set; }
        public List<string> examinations { get; set; }
    }

    public class PublishHomeWorkResultTC
    {
        public string homeworkid { get; set; }
        public string subjectId { get; set; }
        public string homeworkpath { get; set; }
        /// <summary>
        /// A public field rather than a property, unlike the members around it. This matters to
        /// serializers that read only properties.
        /// </summary>
        public List<TopicStatus> homeWorkTopicSta;
        public List<TopicModel> examinations { get; set; }
        /// <summary>
        /// Always true and has no setter, unlike the settable viewModel on ExerciseBookReveal.
        /// </summary>
        public bool viewModel { get { return true; } }
    }

    public class explainTopicModel
    {
        public TopicModel tp { get; set; }
        public string tpath { get; set; }
        public string chapterId { get; set; }
        public string bookId { get; set; }
    }

    public class CompeleteHomeWorkResultStu
    {
        public string homeworkid { get; set; }
        public string homeworkpath { get; set; }
        public List<TopicModel> content { get; set; }
        public DorlaTo.Model.ViewModel.HomeworkAnswerStaticsViewModel result { get; set; }
    }

    public class CompeleteHomeWorkResultSingleStu
    {
        public string serverUrl { get; set; }
        public string homeworkid { get; set; }
        public HomeworkStudentNModel curStudent { get; set; }
        public string subjectId { get; set; }
        /// <summary>
        /// homeWork, curStudentHomeworkResult, classCorrectRate, topicStatics and students are
        /// fields, while the other members are properties.
        /// </summary>
        public HomeworkNModel homeWork;

        public HomeworkAnswerNModel curStudentHomeworkResult;
        public string classCorrectRate;

        public List<HomeworkTopicStaNModel> topicStatics;
        public List<HomeworkStudentNModel> students;
        /// <summary>
        /// homeworkId differs from homeworkid only in case. C# treats them as two distinct members,
        /// and the same holds for homeworkPath and homeworkpath.
        /// </summary>
        public string homeworkId { get; set; }
        public List<TopicModel> homeworkContent { get; set; }
        public string homeworkPath { get; set; }
    }

}
