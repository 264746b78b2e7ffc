using System.Collections.Generic;

namespace MockExamClient.Modules.Score {
    /// <summary>
    /// 题目评分
    /// </summary>
    public class QuestionScore {
        /// <summary>
        /// 题目唯一标识
        /// </summary>
        public string UnitQuestionId { get; set; }

        /// <summary>
        /// 模板题目
        /// </summary>
        public string QuestionId { get; set; }

        /// <summary>
        /// 题型
        /// </summary>
        public string QuestionType { get; set; }

        /// <summary>
        /// 题型中文名称
        /// </summary>
        public string QuestionTypeName { get; set; }

        /// <summary>
        /// 小节编码
        /// </summary>
        public string SectionCode { get; set; }

        /// <summary>
        /// 题目满分，默认100
        /// </summary>
        public int FullScore { get; set; }

        /// <summary>
        /// 题目总分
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
        /// 题目数量
        /// </summary>
        public int QuestionAmount { get; set; }

        /// <summary>
        /// 题目的文本题目
        /// </summary> 
        public string QuestionTitle { get; set; }

        /// <summary>
        /// 子题目评分
        /// </summary>
        public List<ItemScore> Items { get; set; }

        /// <summary>
        /// Items starts as an empty list, so ClearResult and callers never meet a null list on a
        /// fresh question.
        /// </summary>
        public QuestionScore() {
            Items = new List<ItemScore>();
        }

        /// <summary>
        /// 清除所有评测结果
        /// </summary>
        public void ClearResult() {
            // Identity, type, section, candidate fields, FullScore and QuestionAmount survive the
            // reset. Only the totals and the item scores are cleared.
            this.Total = 0;

            this.Integrity = 0;

            this.Pronunciation = 0;

            this.Fluency = 0;
            // The null check covers Items being replaced with null through its public setter.
            if (this.Items != null) {
                for (int i = 0; i < this.Items.Count; i++) {
                    this.Items[i].ClearResult();
                }
            }
        }
    }
}
