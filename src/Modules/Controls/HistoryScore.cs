/*
 * Lists the student's saved scores, mock exams and training alike, newest first. LoadContent
 * clears the list and requests the history asynchronously. The completion handler turns both
 * arrays into rows and sorts them by the time kept in each row's Tag. It shows a notice when there
 * are no rows or loading fails, and raises OnLoadComplete in every case.
 */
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
    public partial class HistoryScore : UserControl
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
        /// Replaced on each LoadContent call; the previous instance is disposed first.
        /// </summary>
        private QuestionManageService.QuestionManageService questionManageService = null;

        /// <summary>
        /// 加载当前学生的历史成绩，完成后引发OnLoadComplete
        /// </summary>
        public void LoadContent()
        {
            lv_history.Items.Clear();
            lb_info.Visible = false;
            if (questionManageService != null)
            {
                questionManageService.Dispose();
            }
            questionManageService = CommonService.GetQuestionManageService();
            questionManageService.Training_GetHistoryCompleted += new Training_GetHistoryCompletedEventHandler(Training_GetHistoryCompleted);
            questionManageService.Training_GetHistoryAsync(CommonService.Student.Id);
        }

        private void Training_GetHistoryCompleted(object sender, Training_GetHistoryCompletedEventArgs e)
        {
            try
            {
                TrainingHistory history = e.Result;
                List<ListViewItem> rows = new List<ListViewItem>();
                // A null array counts as empty, so a history holding only one kind of record still
                // loads.
                foreach (Training training in history.Trainings ?? new Training[0])
                {
                    // Entries from Trainings are labelled as mock exams, and entries from
                    // TrainingScores as training.
                    rows.Add(row(training.CreateTime, "模拟考试", training.Description, training.Score, training.Integrity, training.Pronunciation, training.Fluency));
                }
                foreach (MsTrainingScore score in history.TrainingScores ?? new MsTrainingScore[0])
                {
                    rows.Add(row(score.CreateTime, "训练", score.Description, score.Score, score.Integrity, score.Pronunciation, score.Fluency));
                }
                // Comparing b to a sorts in descending order: a 10:05 row comes before a 09:30
                // row.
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
                // A failed call reaches here through e.Result as a TargetInvocationException,
                // whose own Message is the text shown.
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
            // The time is shown to the minute, and the scores use float.ToString in the current
            // culture.
            ListViewItem item = new ListViewItem(new string[] { time.ToString("yyyy-MM-dd HH:mm"), kind, title,
                total.ToString(), integrity.ToString(), pronunciation.ToString(), fluency.ToString() });
            // The full DateTime is kept for sorting, because the displayed text drops the seconds.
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
    }
}
