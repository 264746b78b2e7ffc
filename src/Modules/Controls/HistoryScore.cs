using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.QuestionManageService;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 历史成绩：学生保存过的训练与模拟考试成绩，最新的在前
    /// </summary>
    public class HistoryScore : UserControl
    {
        public event LoadComplete OnLoadComplete;

        #region UI Property Fields
        private ListView lv_history;
        private Label lb_info;
        #endregion

        public HistoryScore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载当前学生的历史成绩，完成后引发OnLoadComplete
        /// </summary>
        public void LoadContent()
        {
            lv_history.Items.Clear();
            lb_info.Visible = false;
            try
            {
                TrainingHistory history = CommonService.GetQuestionManageService().Training_GetHistory(CommonService.Student.Id);
                List<ListViewItem> rows = new List<ListViewItem>();
                foreach (Training training in history.Trainings ?? new Training[0])
                {
                    rows.Add(row(training.CreateTime, "模拟考试", training.Description, training.Score, training.Integrity, training.Pronunciation, training.Fluency));
                }
                foreach (MsTrainingScore score in history.TrainingScores ?? new MsTrainingScore[0])
                {
                    rows.Add(row(score.CreateTime, "训练", score.Description, score.Score, score.Integrity, score.Pronunciation, score.Fluency));
                }
                rows.Sort((a, b) => ((DateTime)b.Tag).CompareTo((DateTime)a.Tag));
                lv_history.Items.AddRange(rows.ToArray());
                if (rows.Count == 0)
                {
                    lb_info.Text = "暂无成绩记录。";
                    lb_info.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogInfo("加载历史成绩失败", ex);
                lb_info.Text = "加载历史成绩失败：" + ex.Message;
                lb_info.Visible = true;
            }
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }

        private static ListViewItem row(DateTime time, string kind, string title, float total, float integrity, float pronunciation, float fluency)
        {
            ListViewItem item = new ListViewItem(new string[] { time.ToString("yyyy-MM-dd HH:mm"), kind, title,
                total.ToString(), integrity.ToString(), pronunciation.ToString(), fluency.ToString() });
            item.Tag = time;
            return item;
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopAction()
        {
            CommonService.StopAudio();
        }

        private void InitializeComponent()
        {
            this.lv_history = new System.Windows.Forms.ListView();
            this.lb_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lv_history
            // 
            this.lv_history.Columns.Add("时间", 140);
            this.lv_history.Columns.Add("类型", 80);
            this.lv_history.Columns.Add("题目 / 试卷", 300);
            this.lv_history.Columns.Add("总分", 80);
            this.lv_history.Columns.Add("完整度", 80);
            this.lv_history.Columns.Add("发音", 80);
            this.lv_history.Columns.Add("流利度", 80);
            this.lv_history.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_history.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lv_history.FullRowSelect = true;
            this.lv_history.Name = "lv_history";
            this.lv_history.View = System.Windows.Forms.View.Details;
            // 
            // lb_info
            // 
            this.lb_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_info.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_info.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lb_info.Height = 40;
            this.lb_info.Name = "lb_info";
            this.lb_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_info.Visible = false;
            // 
            // HistoryScore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lv_history);
            this.Controls.Add(this.lb_info);
            this.Name = "HistoryScore";
            this.Size = new System.Drawing.Size(965, 540);
            this.ResumeLayout(false);
        }
    }
}
