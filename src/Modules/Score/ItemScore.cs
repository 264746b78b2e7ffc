using System.Collections.Generic;

namespace MockExamClient.Modules.Score {
    /// <summary>
    /// 分项评分
    /// </summary>
    public class ItemScore {
        /// <summary>
        /// 单元项唯一标识
        /// </summary>
        public string UnitQuestionId { get; set; }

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
        /// 评分详情
        /// </summary>
        public List<ItemDetailScore> Details { get; set; }

        /// <summary>
        /// 文本题目
        /// </summary>
        public string QuestionTitle { get; set; }

        /// <summary>
        /// 是否有评分，默认为false
        /// </summary>
        public bool HasScore { get; set; }

        /// <summary>
        /// 录音文件名
        /// </summary>
        public string RecordingFileName { get; set; }

        /// <summary>
        /// 录音文件保存路径
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// 评测引擎返回出错信息
        /// </summary>
        public string ErrorInfo { get; set; }

        /// <summary>
        /// Details starts as an empty list, so a new item can be cleared or looped over without a
        /// null check.
        /// </summary>
        public ItemScore() {
            Details = new List<ItemDetailScore>();
        }

        /// <summary>
        /// 清除所有评测结果
        /// </summary>
        public void ClearResult() {
            // Only the score fields and details are reset. The identifier, title, recording file,
            // save path, error text and HasScore keep their values.
            this.Total = 0;

            this.Integrity = 0;

            this.Pronunciation = 0;

            this.Fluency = 0;
            // The null check covers a caller assigning null to Details after construction.
            if (this.Details != null) {
                for (int i = 0; i < this.Details.Count; i++) {
                    // Each detail is cleared in place, so the list keeps its length and order for
                    // the next scoring run.
                    this.Details[i].ClearResult();
                }
            }
        }
    }
}
