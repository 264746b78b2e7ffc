/*
 * Shows a mock exam's score: the paper, student and exam number, the total with its parts, and a
 * scrollable stack with one title label and one ScoreDetail per question. ShowScore stops any
 * playback and rebuilds the stack from the PaperScore. It also stores the PaperScore so a detail's
 * play request can look up the recording by question and item index. Redraw centres the page.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Score;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 模拟考试成绩：试卷总分与各题得分，可回放每题的录音
    /// </summary>
    public partial class ExamScore : UserControl
    {
        /// <summary>
        /// Kept for the playback handler, which indexes ListQuestionScore by the detail's
        /// QuestionIndex.
        /// </summary>
        private PaperScore paperScore;

        #region UI Property Fields
        private ScorePage scorePage;
        private Label lb_title;
        private Label lb_total;
        private Panel panel_questions;
        private CommonButton btn_back;
        #endregion

        public ExamScore()
        {
            InitializeComponent();
            btn_back.Click += new EventHandler(btn_back_Click);
        }

        /// <summary>
        /// 显示试卷成绩：每题一行标题与小题得分
        /// </summary>
        public void ShowScore(PaperScore paperScore)
        {
            // Playback of the previous paper's recordings is stopped before its rows are removed.
            StopAction();
            this.paperScore = paperScore;
            lb_title.Text = paperScore.PaperName + "    考生：" + paperScore.StudentName + "（" + paperScore.ExamNo + "）";
            lb_total.Text = ScoreHelper.ScoreText(paperScore.Total, paperScore.Integrity, paperScore.Pronunciation, paperScore.Fluency);
            foreach (Control control in panel_questions.Controls)
            {
                control.Dispose();
            }
            panel_questions.Controls.Clear();
            // Running y offset: each question takes a 26-pixel title, then its detail, then a
            // 10-pixel gap.
            int top = 0;
            for (int i = 0; i < paperScore.ListQuestionScore.Count; i++)
            {
                QuestionScore questionScore = paperScore.ListQuestionScore[i];
                Label lb_question = new Label();
                lb_question.Text = questionScore.QuestionTitle + "：" + questionScore.Total + "分";
                lb_question.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
                lb_question.BackColor = Color.White;
                lb_question.Location = new Point(0, top);
                lb_question.Size = new Size(panel_questions.Width - 20, 26);
                panel_questions.Controls.Add(lb_question);
                ScoreDetail scoreDetail = new ScoreDetail();
                // The index comes back in OnStartPlay, so the handler can find this question.
                scoreDetail.QuestionIndex = i;
                scoreDetail.Location = new Point(0, top + 26);
                scoreDetail.Width = panel_questions.Width - 20;
                // One line per item, and one line when a question has no items. Example: with 3
                // items and a LineHeight of 30 the detail is 90 pixels high, and the next question
                // starts 26 + 90 + 10 = 126 pixels lower.
                scoreDetail.Height = Math.Max(1, questionScore.Items.Count) * scoreDetail.LineHeight;
                scoreDetail.OnStartPlay += new StartPlay(scoreDetail_OnStartPlay);
                // StopPlay takes no arguments, so StopAction serves directly as its handler.
                scoreDetail.OnStopPlay += new StopPlay(StopAction);
                panel_questions.Controls.Add(scoreDetail);
                scoreDetail.setParams(ScoreHelper.ItemTotals(questionScore));
                top += 26 + scoreDetail.Height + 10;
            }
            Redraw();
        }

        private void scoreDetail_OnStartPlay(int questionIndex, int itemIndex)
        {
            CommonService.PlayAudio(Path.Combine(CommonService.SystemTempPath, paperScore.ListQuestionScore[questionIndex].Items[itemIndex].RecordingFileName));
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            ((MainForm)ParentForm).HideExamScore();
        }

        /// <summary>
        /// 停止回放
        /// </summary>
        public void StopAction()
        {
            CommonService.StopAudio();
        }

        /// <summary>
        /// 成绩页居中
        /// </summary>
        public void Redraw()
        {
            // Example: a 965 × 540 control around the 640 × 500 page gives (162, 20). Math.Max
            // keeps the page at the edge when the control is smaller than the page.
            scorePage.Location = new Point(Math.Max(0, (Width - scorePage.Width) / 2), Math.Max(0, (Height - scorePage.Height) / 2));
            scorePage.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Redraw();
        }
    }
}
