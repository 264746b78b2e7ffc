using System.Collections.Generic;

namespace MockExamClient.Modules.Score {
    /// <summary>
    /// 试卷评分
    /// </summary>
    public class PaperScore {
        /// <summary>
        /// 是否为班级组织考试
        /// </summary>
        public bool IsClassExam { get; set; }

        /// <summary>
        /// 试卷名称
        /// </summary>
        public string PaperName { get; set; }

        /// <summary>
        /// 试卷满分，默认100
        /// </summary>
        public int FullScore { get; set; }

        /// <summary>
        /// 试卷总分
        /// </summary>
        public float Total { get; set; }

        /// <summary>
        /// 完整度(分数)
        /// </summary>
        public float Integrity { get; set; }

        /// <summary>
        /// 发音分数
        /// </summary>
        public float Pronunciation { get; set; }


        /// <summary>
        /// 流利度(分数)
        /// </summary>
        public float Fluency { get; set; }

        /// <summary>
        /// 考生名称
        /// </summary>
        public string StudentName { get; set; }

        /// <summary>
        /// 考生考号
        /// </summary>
        public string ExamNo { get; set; }

        /// <summary>
        /// 学校名字 (班级组织考试使用)
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 班级名字 (班级组织考试使用)
        /// </summary>
        public string ClassName { get; set; }


        /// <summary>
        /// 题目评分列表
        /// </summary>
        public List<QuestionScore> ListQuestionScore { get; set; }

        /// <summary>
        /// The question list starts empty, so a new paper can be cleared or iterated at once.
        /// </summary>
        public PaperScore() {
            ListQuestionScore = new List<QuestionScore>();
        }

        /// <summary>
        /// 清除所有评测结果
        /// </summary>
        public void ClearResult() {
            // The paper totals are reset here. Student, school, class, paper name and FullScore
            // are kept, so the same paper can be scored again for the same candidate.
            this.Total = 0;

            this.Integrity = 0;

            this.Pronunciation = 0;

            this.Fluency = 0;
            // The reset cascades down through questions to items and details. Nothing is removed
            // at any level, only zeroed.
            if (this.ListQuestionScore != null) {
                for (int i = 0; i < this.ListQuestionScore.Count; i++) {
                    this.ListQuestionScore[i].ClearResult();
                }
            }
        }
    }
}
