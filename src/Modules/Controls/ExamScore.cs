using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Score;
using TrainingScoreView = MockExamClient.Modules.Components.TrainingScore;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 模拟考试成绩：试卷总分与各题得分，可回放每题的录音
    /// </summary>
    public class ExamScore : UserControl
    {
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
            StopAction();
            this.paperScore = paperScore;
            lb_title.Text = paperScore.PaperName + "    考生：" + paperScore.StudentName + "（" + paperScore.ExamNo + "）";
            lb_total.Text = TrainingScoreView.ScoreText(paperScore.Total, paperScore.Integrity, paperScore.Pronunciation, paperScore.Fluency);
            foreach (Control control in panel_questions.Controls)
            {
                control.Dispose();
            }
            panel_questions.Controls.Clear();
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
                scoreDetail.QuestionIndex = i;
                scoreDetail.Location = new Point(0, top + 26);
                scoreDetail.Width = panel_questions.Width - 20;
                scoreDetail.Height = Math.Max(1, questionScore.Items.Count) * scoreDetail.LineHeight;
                scoreDetail.OnStartPlay += new StartPlay(scoreDetail_OnStartPlay);
                scoreDetail.OnStopPlay += new StopPlay(StopAction);
                panel_questions.Controls.Add(scoreDetail);
                scoreDetail.setParams(TrainingScoreView.ItemTotals(questionScore));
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
            scorePage.Location = new Point(Math.Max(0, (Width - scorePage.Width) / 2), Math.Max(0, (Height - scorePage.Height) / 2));
            scorePage.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Redraw();
        }

        private void InitializeComponent()
        {
            this.scorePage = new MockExamClient.Modules.Controls.ScorePage();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_total = new System.Windows.Forms.Label();
            this.panel_questions = new System.Windows.Forms.Panel();
            this.btn_back = new MockExamClient.Modules.Common.CommonButton();
            this.scorePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // scorePage
            // 
            this.scorePage.Controls.Add(this.lb_title);
            this.scorePage.Controls.Add(this.lb_total);
            this.scorePage.Controls.Add(this.panel_questions);
            this.scorePage.Controls.Add(this.btn_back);
            this.scorePage.Name = "scorePage";
            this.scorePage.Size = new System.Drawing.Size(640, 500);
            // 
            // lb_title
            // 
            this.lb_title.BackColor = System.Drawing.Color.White;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.lb_title.Location = new System.Drawing.Point(30, 20);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(580, 30);
            // 
            // lb_total
            // 
            this.lb_total.BackColor = System.Drawing.Color.White;
            this.lb_total.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_total.ForeColor = System.Drawing.Color.FromArgb(30, 90, 150);
            this.lb_total.Location = new System.Drawing.Point(30, 55);
            this.lb_total.Name = "lb_total";
            this.lb_total.Size = new System.Drawing.Size(580, 30);
            // 
            // panel_questions
            // 
            this.panel_questions.AutoScroll = true;
            this.panel_questions.BackColor = System.Drawing.Color.White;
            this.panel_questions.Location = new System.Drawing.Point(30, 95);
            this.panel_questions.Name = "panel_questions";
            this.panel_questions.Size = new System.Drawing.Size(580, 340);
            // 
            // btn_back
            // 
            this.btn_back.BackColor = System.Drawing.Color.FromArgb(221, 239, 246);
            this.btn_back.Location = new System.Drawing.Point(270, 450);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new System.Drawing.Size(100, 30);
            this.btn_back.Text = "返回";
            // 
            // ExamScore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.scorePage);
            this.Name = "ExamScore";
            this.Size = new System.Drawing.Size(965, 540);
            this.scorePage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
