namespace MockExamClient.Modules.Score {
    /// <summary>
    /// One scored unit inside an item's details, reset in place rather than removed from its list.
    /// </summary>
    public class ItemDetailScore {
        /// <summary>
        /// 单词、音标、重音节或字母的文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 文本得分
        /// </summary>
        public float Score { get; set; }

        /// <summary>
        /// 清空结果
        /// </summary>
        public void ClearResult() {
            // Cleared to an empty string, not null, so text formatting of a cleared detail does
            // not have to check for null.
            this.Text = "";
            this.Score = 0;
        }
    }
}
