/*
 * Shows one question's training score: a title, the total with its integrity, pronunciation and
 * fluency parts, and a ScoreDetail of per-item scores. Each item's play button replays its
 * recording from the temporary folder. ShowScore builds a new detail each time, and Redraw centres
 * the page and places the detail. The back button asks MainForm to hide this screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.Modules.Score;

namespace MockExamClient.Modules.Components
{
    /// <summary>
    /// 专项训练成绩：本题总分与各项得分，可回放每项录音
    /// </summary>
    public class TrainingScore : UserControl
    {
        /// <summary>
        /// Kept so the playback handler can find the recording of the clicked item.
        /// </summary>
        private QuestionScore questionScore;

        #region UI Property Fields
        private ScorePage scorePage;
        private Label lb_title;
        private Label lb_total;
        private ScoreDetail scoreDetail;
        private CommonButton btn_back;
        #endregion

        public TrainingScore()
        {
            InitializeComponent();
            btn_back.Click += new EventHandler(btn_back_Click);
        }

        /// <summary>
        /// 显示一题的成绩
        /// </summary>
        public void ShowScore(QuestionScore questionScore)
        {
            this.questionScore = questionScore;
            lb_title.Text = questionScore.QuestionTypeName + "：" + questionScore.QuestionTitle;
            lb_total.Text = ScoreHelper.ScoreText(questionScore.Total, questionScore.Integrity, questionScore.Pronunciation, questionScore.Fluency);
            // A fresh detail, since ScoreDetail only reveals rows and never hides them again.
            if (scoreDetail != null)
            {
                scoreDetail.Dispose();
            }
            scoreDetail = new ScoreDetail();
            scoreDetail.OnStartPlay += new StartPlay(scoreDetail_OnStartPlay);
            scoreDetail.OnStopPlay += new StopPlay(scoreDetail_OnStopPlay);
            scorePage.Controls.Add(scoreDetail);
            scoreDetail.setParams(ScoreHelper.ItemTotals(questionScore));
            Redraw();
        }

        private void scoreDetail_OnStartPlay(int questionIndex, int itemIndex)
        {
            // questionIndex is not used; the items all belong to the single question stored by
            // ShowScore.
            CommonService.PlayAudio(Path.Combine(CommonService.SystemTempPath, questionScore.Items[itemIndex].RecordingFileName));
        }

        private void scoreDetail_OnStopPlay()
        {
            CommonService.StopAudio();
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            ((MainForm)ParentForm).HideSpecialTrainingScore();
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
            // Centres the page, with each offset clamped at 0 so a control smaller than the page
            // pins it to the top left. Example: a 965 × 540 control around the 600 × 320 page
            // gives (182, 110).
            scorePage.Location = new Point(Math.Max(0, (Width - scorePage.Width) / 2), Math.Max(0, (Height - scorePage.Height) / 2));
            if (scoreDetail != null)
            {
                scoreDetail.Location = new Point(40, 110);
                // The detail gets a 40-pixel margin on each side: 600 − 80 = 520 pixels wide.
                scoreDetail.Width = scorePage.Width - 80;
            }
            scorePage.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Redraw();
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.scorePage = new MockExamClient.Modules.Controls.ScorePage();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_total = new System.Windows.Forms.Label();
            this.btn_back = new MockExamClient.Modules.Common.CommonButton();
            this.scorePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // scorePage
            // 
            this.scorePage.Controls.Add(this.lb_title);
            this.scorePage.Controls.Add(this.lb_total);
            this.scorePage.Controls.Add(this.btn_back);
            this.scorePage.Name = "scorePage";
            this.scorePage.Size = new System.Drawing.Size(600, 320);
            // 
            // lb_title
            // 
            this.lb_title.BackColor = System.Drawing.Color.White;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.lb_title.Location = new System.Drawing.Point(30, 25);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(540, 30);
            // 
            // lb_total
            // 
            this.lb_total.BackColor = System.Drawing.Color.White;
            this.lb_total.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_total.ForeColor = System.Drawing.Color.FromArgb(30, 90, 150);
            this.lb_total.Location = new System.Drawing.Point(30, 65);
            this.lb_total.Name = "lb_total";
            this.lb_total.Size = new System.Drawing.Size(540, 30);
            // 
            // btn_back
            // 
            this.btn_back.BackColor = System.Drawing.Color.FromArgb(221, 239, 246);
            this.btn_back.Location = new System.Drawing.Point(250, 260);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new System.Drawing.Size(100, 30);
            this.btn_back.Text = "返回";
            // 
            // TrainingScore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.scorePage);
            this.Name = "TrainingScore";
            this.Size = new System.Drawing.Size(965, 540);
            this.scorePage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
