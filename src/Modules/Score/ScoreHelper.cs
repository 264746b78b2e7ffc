/*
 * Builds fixed-width question identifiers and formats score values for display. Each CreateQID
 * overload joins "PAPER-" and a six-digit, zero-padded paper number with "-QT-" and a six-digit
 * question number. Three private helpers do the padding, and all of them use the width held in
 * numberLength. The overloads that take no question index read QuestionIndexCounter, so callers
 * must set that shared static before calling them. ItemTotals turns a QuestionScore's item totals
 * into a list, and ScoreText turns the four score values into display text.
 */
using System.Collections.Generic;
using System.Text;

namespace MockExamClient.Modules.Score {
    public class ScoreHelper {
        public static int PaperIndexCounter = 0;
        /// <summary>
        /// getQuestionId() reads this value plus one, and both CreateQID overloads without a
        /// question index go through it. Nothing in this class changes it, so repeated calls return
        /// the same ID until the caller advances it.
        /// </summary>
        public static int QuestionIndexCounter = 0;

        /// <summary>
        /// 数字的长度
        /// </summary>
        public static int numberLength = 6;

        /// <summary>
        /// 将数字拼接为统一长度的字符串形式
        /// </summary>
        /// <param name="paperIndex"></param>
        /// <returns></returns>
        private static string getPaperId(int paperIndex) {
            StringBuilder sb = new StringBuilder();
            string p = paperIndex.ToString();
            // Pads on the left to numberLength digits, so 42 becomes "000042". A number that
            // already has exactly numberLength digits is appended as it is.
            if (p.Length < numberLength) {
                int cha = numberLength - p.Length;
                for (int i = 0; i < cha; i++) {
                    sb.Append("0");
                }
                sb.Append(p);
            } else if (p.Length == numberLength) {
                sb.Append(p);
            }
            return sb.ToString();
        }

        /// <summary>
        ///  将数字拼接为统一长度的字符串形式
        /// </summary>
        /// <param name="questionIndex"></param>
        /// <returns></returns>
        private static string getQuestionId(int questionIndex) {
            StringBuilder sb = new StringBuilder();
            string q = questionIndex.ToString();
            if (q.Length < numberLength) {
                int cha = numberLength - q.Length;
                for (int i = 0; i < cha; i++) {
                    sb.Append("0");
                }
                sb.Append(q);
            } else if (q.Length == numberLength) {
                sb.Append(q);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将数字拼接为统一长度的字符串形式
        /// </summary>
        /// <returns></returns>
        private static string getQuestionId() {
            StringBuilder sb = new StringBuilder();
            // The counter is offset by one, so a counter of 0 yields "000001". It is only read
            // here, never incremented.
            string q = (QuestionIndexCounter + 1).ToString();
            if (q.Length < numberLength) {
                int cha = numberLength - q.Length;
                for (int i = 0; i < cha; i++) {
                    sb.Append("0");
                }
                sb.Append(q);
            } else if (q.Length == numberLength) {
                sb.Append(q);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 生成单元题的序列号
        /// </summary>
        /// <param name="paperIndex"></param>
        /// <param name="questionIndex"></param>
        /// <returns></returns>
        public static string CreateQID(int paperIndex, int questionIndex) {
            StringBuilder sb = new StringBuilder();
            // For example, CreateQID(3, 42) returns "PAPER-000003-QT-000042".
            sb.Append("PAPER-" + getPaperId(paperIndex));
            sb.Append("-");
            sb.Append("QT-" + getQuestionId(questionIndex));
            return sb.ToString();
        }

        /// <summary>
        /// 生成单元题的序列号
        /// </summary>
        /// <param name="paperIndex"></param>
        /// <returns></returns>
        public static string CreateQID(int paperIndex) {
            StringBuilder sb = new StringBuilder();
            sb.Append("PAPER-" + getPaperId(paperIndex));
            sb.Append("-");
            sb.Append("QT-" + getQuestionId());
            return sb.ToString();
        }

        /// <summary>
        /// 生成单元题的序列号，试卷编号用0，模板题编号用QuestionIndexCounter
        /// </summary>
        /// <returns></returns>
        public static string CreateQID() {
            StringBuilder sb = new StringBuilder();
            // The paper number is fixed at 0, so with QuestionIndexCounter at 4 the result is
            // "PAPER-000000-QT-000005".
            sb.Append("PAPER-" + getPaperId(0));
            sb.Append("-");
            sb.Append("QT-" + getQuestionId());
            return sb.ToString();
        }

        /// <summary>
        /// 各项得分；未评分的项为-1，显示为异常
        /// </summary>
        /// <param name="questionScore"></param>
        /// <returns></returns>
        public static List<float> ItemTotals(QuestionScore questionScore) {
            List<float> totals = new List<float>();
            foreach (ItemScore item in questionScore.Items) {
                // Adds one entry per item in list order, so each position matches its index in
                // Items. An item with HasScore false gets -1 whatever its Total holds.
                totals.Add(item.HasScore ? item.Total : -1);
            }
            return totals;
        }

        /// <summary>
        /// 总分与完整度、发音、流利度的显示文字
        /// </summary>
        /// <returns></returns>
        public static string ScoreText(float total, float integrity, float pronunciation, float fluency) {
            // Each value uses default float formatting, so no rounding is applied here.
            return string.Format("总分：{0}分    完整度：{1}    发音：{2}    流利度：{3}", total, integrity, pronunciation, fluency);
        }
    }
}
