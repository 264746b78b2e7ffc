/*
 * Runs a mock exam with no user control over the pace. Each question plays its audio, counts down
 * a preparation time, then records every item under its own answer-time countdown before moving to
 * the next question. One Timer drives all countdowns through the countdown fields, and each
 * countdown's done action starts the next step. Recordings are collected as score parameters and
 * item scores in the same order; after the last item of the last question, finish uploads them and
 * hands both to the upload-waiting screen. Hiding the control sets examStopped, which halts the
 * chain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Score;
using MockExamClient.MSQBService;
using MockExamClient.QuestionManageService;
using MockExamClient.QuestionTemplate.Transform;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 模拟考试：按顺序自动进行每道题——播放题目录音、准备、逐项限时录音，交卷后评分
    /// </summary>
    public partial class MockExam : UserControl
    {
        #region Private Fields
        private MsPaper paper;
        private Training training;
        private int questionIndex;
        private int itemIndex;
        private List<string> items = new List<string>();
        private string recordingPrefix;
        private List<ScoreParameter> listScoreParameter;
        private PaperScore paperScore;
        /// <summary>
        /// 离开考试时停止的录音不算完成
        /// </summary>
        private bool examStopped;

        /// <summary>
        /// A single one-second timer serves both the preparation and the answer countdowns, so only
        /// one countdown runs at a time.
        /// </summary>
        private Timer timer;
        private int countdownTotal;
        private int countdownRemaining;
        /// <summary>
        /// Progress color index: 0 while preparing, 1 while answering.
        /// </summary>
        private int countdownColor;
        private string countdownInfo;
        /// <summary>
        /// Runs once when the countdown reaches zero: startItem after preparation, StopRecording
        /// after answering.
        /// </summary>
        private Action countdownDone;
        #endregion

        #region UI Property Fields
        private FuncControlBar funcBar;
        private Label lb_title;
        private Label lb_content;
        private Label lb_item;
        #endregion

        public MockExam(MsPaper paper, Training training)
        {
            InitializeComponent();
            timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            funcBar.SetMainControlBarLock(true);
            funcBar.SetButtonVisible(ControlBarTypes.Playrecording, false);
            funcBar.SetButtonVisible(ControlBarTypes.Playsource, false);
            funcBar.SetButtonVisible(ControlBarTypes.Start, false);
            funcBar.OnPlayingFinished += new PlayingFinished(funcBar_OnPlayingFinished);
            // Failed playback is handled like finished playback, and a failed recording like a
            // finished one, so the exam keeps moving instead of waiting.
            funcBar.OnPlayingFailed += new PlayingFailed(funcBar_OnPlayingFinished);
            funcBar.OnRecordingFinished += new RecordingFinished(funcBar_OnRecordingFinished);
            funcBar.OnRecordingFailed += new RecordingFailed(funcBar_OnRecordingFinished);
            LoadContent(paper, training);
        }

        /// <summary>
        /// 开始一次考试：先登记训练记录取得其Id，再从第一题开始
        /// </summary>
        public void LoadContent(MsPaper paper, Training training)
        {
            this.paper = paper;
            this.training = training;
            examStopped = false;
            // Score state is rebuilt on each load, so a restarted exam carries nothing from a
            // previous run.
            listScoreParameter = new List<ScoreParameter>();
            paperScore = new PaperScore();
            paperScore.PaperName = paper.Name;
            paperScore.StudentName = CommonService.Student.Realname;
            paperScore.ExamNo = CommonService.Student.Accountname;
            paperScore.FullScore = 100;
            try
            {
                // If registering fails, the error is only logged and the exam still starts with
                // whatever Id the training already had.
                training.Id = CommonService.GetQuestionManageService().Training_Add(training);
            }
            catch (Exception ex)
            {
                ErrorLog.LogInfo("登记模拟考试失败", ex);
            }
            // The control bar reports through Invoke, so the exam starts once the handle exists.
            if (IsHandleCreated)
            {
                startQuestion(0);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // When LoadContent ran from the constructor the handle did not exist yet, so the first
            // question starts here instead.
            startQuestion(0);
        }

        #region 考试流程
        private void startQuestion(int index)
        {
            questionIndex = index;
            MsQuestion question = paper.Questions[index];
            lb_title.Text = string.Format("第{0}/{1}题  {2}", index + 1, paper.Questions.Length, question.Title);
            lb_content.Text = QuestionReader.GetText(question.TypeCode, question.Detail);
            items = QuestionReader.GetItems(question.TypeCode, question.Detail);
            itemIndex = 0;
            // A new timestamped prefix per question keeps file names distinct across questions and
            // runs; the item files then end in _1.mp3, _2.mp3 and so on.
            recordingPrefix = ScoreHelper.CreateQID(0, index + 1) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");

            QuestionScore questionScore = new QuestionScore();
            questionScore.QuestionId = question.Id;
            questionScore.QuestionType = question.TypeCode;
            questionScore.QuestionTitle = question.Title;
            questionScore.QuestionAmount = items.Count;
            // One QuestionScore is appended per started question, in question order, so
            // ListQuestionScore[questionIndex] later finds the entry for the current question.
            paperScore.ListQuestionScore.Add(questionScore);

            if (question.Audio != null && question.Audio.Length > 0)
            {
                lb_item.Text = "请听题目录音。";
                funcBar.UpdateStatus("正在播放题目录音");
                funcBar.StartPlaying(question.Audio, ".mp3", AudioTypes.InnerAudio);
            }
            else
            {
                prepare();
            }
        }

        private void funcBar_OnPlayingFinished(AudioTypes audioType)
        {
            // Only the end of the question's own audio advances the exam, and only while the exam
            // has not been left.
            if (audioType == AudioTypes.InnerAudio && !examStopped)
            {
                prepare();
            }
        }

        private void prepare()
        {
            lb_item.Text = "请准备答题。";
            funcBar.UpdateStatus("准备中");
            countdown(paper.Questions[questionIndex].PrepareTime, 0, "准备时间：", startItem);
        }

        private void startItem()
        {
            lb_item.Text = string.Format("请读出第{0}/{1}项：{2}", itemIndex + 1, items.Count, items[itemIndex]);
            funcBar.UpdateStatus("正在录音");
            funcBar.StartRecording(Path.Combine(CommonService.SystemTempPath, recordingFileName(itemIndex)));
            // When the answer time runs out, the done action stops the recording; advancing to the
            // next item happens only in funcBar_OnRecordingFinished.
            countdown(paper.Questions[questionIndex].AnswerTime, 1, "答题时间：", funcBar.StopRecording);
        }

        private void funcBar_OnRecordingFinished()
        {
            // Stops any answer countdown still running, so its done action cannot fire after the
            // recording has already ended.
            timer.Stop();
            if (examStopped)
            {
                return;
            }
            MsQuestion question = paper.Questions[questionIndex];
            ScoreParameter scoreParameter = new ScoreParameter();
            scoreParameter.CoreType = question.TypeCode;
            scoreParameter.CoreTypeName = question.Title;
            scoreParameter.RecordingFileName = recordingFileName(itemIndex);
            scoreParameter.Status = ScoreStatus.Upload;
            listScoreParameter.Add(scoreParameter);
            ItemScore itemScore = new ItemScore();
            itemScore.QuestionTitle = items[itemIndex];
            itemScore.RecordingFileName = scoreParameter.RecordingFileName;
            paperScore.ListQuestionScore[questionIndex].Items.Add(itemScore);

            // Chooses the next step: another item, the next question, or finish. Example: 2
            // questions of 3 items each; after item 3 of question 1 (itemIndex 3, questionIndex 0)
            // question 2 starts, and after item 3 of question 2 finish runs.
            itemIndex++;
            if (itemIndex < items.Count)
            {
                startItem();
            }
            else if (questionIndex < paper.Questions.Length - 1)
            {
                startQuestion(questionIndex + 1);
            }
            else
            {
                finish();
            }
        }

        /// <summary>
        /// 交卷：上传全部录音，评分参数与试卷成绩按同一顺序交给评分等待界面
        /// </summary>
        private void finish()
        {
            lb_item.Text = "考试结束，正在评分...";
            funcBar.ResetProgressInfo();
            funcBar.UpdateStatus("");
            // Every recording gathered during the exam is uploaded from the temporary folder, in
            // recording order.
            RecordingUpload.Upload(listScoreParameter.ConvertAll(parameter => Path.Combine(CommonService.SystemTempPath, parameter.RecordingFileName)));
            ((MainForm)ParentForm).ShowUploadWaiting(ExamType.MockExam, listScoreParameter, paperScore, training);
        }

        private string recordingFileName(int index)
        {
            return recordingPrefix + "_" + (index + 1) + ".mp3";
        }
        #endregion

        #region 倒计时
        private void countdown(int seconds, int colorIndex, string info, Action done)
        {
            // A time of zero or less still gives a one-second countdown, so the next step always
            // comes through a timer tick.
            countdownTotal = countdownRemaining = Math.Max(1, seconds);
            countdownColor = colorIndex;
            countdownInfo = info;
            countdownDone = done;
            showCountdown();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Each tick takes one second off; at zero the timer stops before the done action runs,
            // because that action may start a new countdown on the same timer.
            countdownRemaining--;
            showCountdown();
            if (countdownRemaining <= 0)
            {
                timer.Stop();
                countdownDone();
            }
        }

        private void showCountdown()
        {
            // Progress is the elapsed fraction: with 30 seconds total and 20 remaining it is
            // 10/30, about 0.33.
            funcBar.UpdateProgressInfo(countdownColor, (countdownTotal - countdownRemaining) * 1.0f / countdownTotal, countdownInfo, countdownRemaining);
        }
        #endregion

        /// <summary>
        /// 离开考试(返回)时停止计时、播放与录音
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                // Marks the exam as stopped before stopping playback and recording, so any finish
                // reports that follow are ignored.
                examStopped = true;
                timer.Stop();
                funcBar.StopPlaying();
                funcBar.StopRecording();
            }
        }
    }
}
