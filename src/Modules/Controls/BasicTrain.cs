/*
 * A training screen for the basic question types, built on TrainBase with the BaseTrain exam type;
 * it adds only a lookup of the current question's reference answers.
 */
using System.Collections.Generic;
using MockExamClient.Modules.Common;
using MockExamClient.QuestionTemplate.Transform;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 基础训练：高频句型、笑话、故事、讲座、看图与听句子题型；成绩显示在本界面
    /// </summary>
    public class BasicTrain : TrainBase
    {
        public BasicTrain(string sectionId, string sectionTitle, string sectionCode, string typeCode)
            : base(ExamType.BaseTrain, sectionId, sectionTitle, sectionCode, typeCode)
        {
        }

        /// <summary>
        /// 当前题目的标准答案(识别类题型)，供评分比对
        /// </summary>
        public List<string> GetAnswerList()
        {
            // Returns null when no question is current; otherwise reads the answers from the
            // question's detail according to typeCode.
            return CurrentQuestion == null ? null : QuestionReader.GetAnswerList(typeCode, CurrentQuestion.Detail);
        }
    }
}
