/*
 * Defines the shape of a question together with its answers, where CQaList pairs one Cquestion
 * with an array of Canswer. The two classes name their members differently: Cquestion uses
 * snake_case and Canswer uses camelCase. Some types differ as well. The answers count is an int on
 * the question but a string on each answer, and s_state is an int while sState is a string.
 */
using System;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 问题有关回答
    /// </summary>
    public class CQaList
    {
        public Cquestion question { get; set; }

        /// <summary>
        /// Sits beside question rather than inside it, and stays null until it is assigned.
        /// </summary>
        public Canswer[] answer { get; set; }
    }

    /// <summary>
    /// 问题回答
    /// </summary>
    public class Canswer
    {
        public string answerId { get; set; }

        public string answerState { get; set; }

        public string answers { get; set; }

        public string classId { get; set; }
        
        public string className { get; set; }

        public string content { get; set; }

        public string contentAbstract { get; set; }
        
        public string contentMediatype{get; set; }

        public string dateAgo{get; set; }

        public string keywords{get; set; }

        public string questionId{get; set; }

        /// <summary>
        /// readTimes is an int, like read_times on the question.
        /// </summary>
        public int readTimes{get; set; }

        /// <summary>
        /// Typed as DateTime, unlike sStateTime and dateAgo, which stay strings.
        /// </summary>
        public DateTime sCreateTime{get; set; }

        public string sCreator{get; set; }

        public string sCreatorName { get; set; }

        public string sCreatorOrgId { get; set; }

        public string sCreatorOrgName { get; set; }

        public string sCreatorType { get; set; }

        public string sState { get; set; }

        public string sStateOperator { get; set; }

        public string sStateOperatorName { get; set; }

        public string sStateTime { get; set; }
        
        /// <summary>
        /// A flag set on each answer separately. This class does not relate it to any other answer.
        /// </summary>
        public bool satisfyAnswer { get; set; }
        
        public string subject { get; set; }
        
        public string subjectId { get; set; }
        
        public string title { get; set; }
    }

    /// <summary>
    /// 问题
    /// </summary>
    public class Cquestion
    {
        /// <summary>
        /// Uses snake_case like the rest of Cquestion, unlike the camelCase questionId on Canswer.
        /// </summary>
        public string question_id { get; set; }

        /// <summary>
        /// 回答数
        /// </summary>
        public int answers { get; set; }

        public string class_id { get; set; }

        public string class_name { get; set; }

        /// <summary>
        /// 提问时间
        /// </summary>
        public string dateAgo { get; set; }

        public string keywords { get; set; }

        /// <summary>
        /// 问题状态
        /// </summary>
        public int s_state { get; set; }

        /// <summary>
        /// 阅读次数
        /// </summary>
        public int read_times { get; set; }

        /// <summary>
        /// 提问时间
        /// </summary>
        public DateTime s_create_time { get; set; }

        /// <summary>
        /// 问题创建者ID(教师或学生)
        /// </summary>
        public string s_creator { get; set; }

        public string s_creator_name { get; set; }

        public string s_creator_org_id { get; set; }

        public string s_creator_org_name { get; set; }

        /// <summary>
        /// 问题创建者类型：student ，teacher
        /// </summary>
        public string s_creator_type { get; set; }

        /// <summary>
        /// A string, while the nearby s_state is an int.
        /// </summary>
        public string answer_state { get; set; }

        public string s_state_operator { get; set; }

        public string s_state_operator_name { get; set; }

        public string s_state_time { get; set; }

        public string subject { get; set; }

        public string subject_id { get; set; }

        public string title { get; set; }
    }
}
