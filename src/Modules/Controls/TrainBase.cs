/*
 * Loads a section's questions asynchronously from the question service and lets the user record
 * each item of the current question one by one through the control bar, moving between questions
 * with Previous and Next. Control bar events drive the flow: a recording start begins the file for
 * itemIndex, a finish advances itemIndex, and after the last item submit uploads all files and
 * opens the upload-waiting screen. Subclasses hook in through ShowQuestion and OnSubmitted.
 * ShowScore later matches results to the submitted file names, and StopAction marks an interrupted
 * recording so it is not counted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Score;
using MockExamClient.QuestionManageService;
using MockExamClient.QuestionTemplate.Transform;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 训练界面的共同部分：加载小节的题目，显示当前题目，逐项录音，录完后上传并交给评分等待界面
    /// </summary>
    public partial class TrainBase : UserControl
    {
        public event LoadComplete OnLoadComplete;

        #region Private Fields
        private readonly ExamType examType;
        protected string sectionId;
        protected string sectionTitle;
        protected string sectionCode;
        protected string typeCode;
        /// <summary>
        /// Starts empty rather than null so CurrentQuestion and the index checks work before the
        /// first load completes.
        /// </summary>
        protected UnitQuestions[] questions = new UnitQuestions[0];
        protected int questionIndex;
        /// <summary>
        /// 当前题目需要逐项录音的内容
        /// </summary>
        protected List<string> items = new List<string>();
        /// <summary>
        /// 下一个要录音的项
        /// </summary>
        protected int itemIndex;
        /// <summary>
        /// 离开界面时停止的录音不算完成
        /// </summary>
        private bool recordingCancelled;
        private string recordingPrefix;
        /// <summary>
        /// Path played by the play-recording button; it is the last item finished, not a whole
        /// round.
        /// </summary>
        private string lastRecordingPath;
        /// <summary>
        /// 最近一次交给评分的录音文件名
        /// </summary>
        private List<string> submittedRecordings = new List<string>();
        /// <summary>
        /// Replaced on every LoadContent after the previous instance is disposed; each instance
        /// gets the completion handler once.
        /// </summary>
        private QuestionManageService.QuestionManageService questionManageService;
        #endregion

        #region UI Property Fields
        protected FuncControlBar funcBar;
        protected Panel panel_content;
        protected Label lb_title;
        private Label lb_content;
        private Label lb_item;
        private Label lb_score;
        #endregion

        protected TrainBase(ExamType examType, string sectionId, string sectionTitle, string sectionCode, string typeCode)
        {
            this.examType = examType;
            InitializeComponent();
            funcBar.OnRecordingPreStart += new RecordingPreStart(funcBar_OnRecordingPreStart);
            funcBar.OnRecordingFinished += new RecordingFinished(funcBar_OnRecordingFinished);
            funcBar.OnRecordingFailed += new RecordingFailed(funcBar_OnRecordingFailed);
            funcBar.OnPlayingPreStart += new PlayingPreStart(funcBar_OnPlayingPreStart);
            funcBar.OnPreviousQuestion += new PreviousQuestion(funcBar_OnPreviousQuestion);
            funcBar.OnNextQuestion += new NextQuestion(funcBar_OnNextQuestion);
            LoadContent(sectionId, sectionTitle, sectionCode, typeCode);
        }

        #region 加载题目
        /// <summary>
        /// 加载小节的题目，完成后引发OnLoadComplete
        /// </summary>
        public void LoadContent(string sectionId, string sectionTitle, string sectionCode, string typeCode)
        {
            // Stops any running recording first, so a round in progress is cancelled and not
            // counted against the new section.
            StopAction();
            this.sectionId = sectionId;
            this.sectionTitle = sectionTitle;
            this.sectionCode = sectionCode;
            this.typeCode = typeCode;
            if (questionManageService != null)
            {
                questionManageService.Dispose();
            }
            questionManageService = CommonService.GetQuestionManageService();
            questionManageService.QueryQuestionWithSingleUnitCompleted += new QueryQuestionWithSingleUnitCompletedEventHandler(QueryQuestionWithSingleUnitCompleted);
            // The result arrives later in QueryQuestionWithSingleUnitCompleted, which raises
            // OnLoadComplete; this method returns before loading ends.
            questionManageService.QueryQuestionWithSingleUnitAsync(sectionId);
        }

        private void QueryQuestionWithSingleUnitCompleted(object sender, QueryQuestionWithSingleUnitCompletedEventArgs e)
        {
            string error = null;
            try
            {
                // Reading Result rethrows a failed call as a TargetInvocationException around the
                // real error, so the message below uses the inner exception when there is one. A
                // null result becomes an empty list.
                questions = e.Result ?? new UnitQuestions[0];
            }
            catch (Exception ex)
            {
                ErrorLog.LogInfo("加载题目失败", ex);
                questions = new UnitQuestions[0];
                error = "加载题目失败：" + (ex.InnerException ?? ex).Message;
            }
            // Every load starts at the first question, even when the result is empty or failed;
            // ShowQuestion then shows the error or the no-questions text.
            questionIndex = 0;
            ShowQuestion(error);
            loadCompleted();
        }

        /// <summary>
        /// 切换年级：加载新年级中同一小节代码的小节
        /// </summary>
        public void ChangeContent(string gradeId)
        {
            try
            {
                foreach (SystemManageService.Section section in CommonService.GetSystemManageService().GetContentList(gradeId))
                {
                    // Matching is by section code, so the same kind of section is chosen in the
                    // new grade, and the type code is kept.
                    if (section.Code == sectionCode)
                    {
                        LoadContent(section.Id, section.Name, section.Code, typeCode);
                        // Returns without calling loadCompleted here, because the asynchronous
                        // load raises it when done.
                        return;
                    }
                }
                // No matching section: the screen shows an empty question list with a notice, and
                // OnLoadComplete is raised right away.
                StopAction();
                questions = new UnitQuestions[0];
                ShowQuestion("该年级没有此小节。");
            }
            catch (Exception ex)
            {
                ErrorLog.LogInfo("切换年级失败", ex);
                ShowQuestion("加载题目失败：" + ex.Message);
            }
            loadCompleted();
        }

        private void loadCompleted()
        {
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }
        #endregion

        #region 显示题目
        protected UnitQuestions CurrentQuestion
        {
            // Null when there are no questions or the index is past the end.
            get { return questionIndex < questions.Length ? questions[questionIndex] : null; }
        }

        /// <summary>
        /// 显示当前题目；没有题目时显示提示
        /// </summary>
        protected virtual void ShowQuestion(string message = null)
        {
            funcBar.Reset();
            // Cleared before either branch, so a score from the previous question never stays on
            // screen.
            lb_score.Text = "";
            UnitQuestions question = CurrentQuestion;
            if (question == null)
            {
                lb_title.Text = sectionTitle;
                lb_content.Text = message ?? "本小节没有题目。";
                lb_item.Text = "";
                items = new List<string>();
                funcBar.SetMainControlBarEnabled(false);
                return;
            }
            funcBar.SetMainControlBarEnabled(true);
            lb_title.Text = string.Format("{0}  第{1}/{2}题  {3}", sectionTitle, questionIndex + 1, questions.Length, question.Title);
            lb_content.Text = QuestionReader.GetText(typeCode, question.Detail);
            items = QuestionReader.GetItems(typeCode, question.Detail);
            // Each time a question is shown, recording starts over at item 1 with new file names;
            // earlier items of an unfinished round are not submitted.
            newRound();
            funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, false);
            // Navigation follows position: with 3 questions, index 0 enables only Next, index 1
            // both, and index 2 only Previous.
            funcBar.SetButtonEnabled(ControlBarTypes.Previous, questionIndex > 0);
            funcBar.SetButtonEnabled(ControlBarTypes.Next, questionIndex < questions.Length - 1);
            showItemPrompt();
        }

        /// <summary>
        /// 从第一项开始新一轮录音，录音文件用新的名字
        /// </summary>
        private void newRound()
        {
            itemIndex = 0;
            // The millisecond timestamp makes this prefix differ from the one just submitted, so
            // files still being uploaded or scored are not overwritten by the next round.
            recordingPrefix = ScoreHelper.CreateQID(0, questionIndex + 1) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        private void showItemPrompt()
        {
            // Items are numbered from 1: itemIndex 0 of 3 items reads as 1/3.
            lb_item.Text = string.Format("请点击“开始录音”，读出第{0}/{1}项：{2}", itemIndex + 1, items.Count, items[itemIndex]);
        }

        protected string RecordingFileName(int index)
        {
            // A name is the prefix, an underscore, the 1-based item number and .mp3, so item index
            // 1 gives prefix_2.mp3. submit rebuilds the same names through this method, so the
            // names must stay stable within a round.
            return recordingPrefix + "_" + (index + 1) + ".mp3";
        }

        protected string RecordingPath(int index)
        {
            return Path.Combine(CommonService.SystemTempPath, RecordingFileName(index));
        }
        #endregion

        #region 控制栏事件
        private void funcBar_OnRecordingPreStart()
        {
            // Clears a cancel flag left from an earlier stop so that this recording counts;
            // navigation is locked while recording.
            recordingCancelled = false;
            funcBar.SetButtonEnabled(ControlBarTypes.Previous, false);
            funcBar.SetButtonEnabled(ControlBarTypes.Next, false);
            lb_item.Text = string.Format("正在录音第{0}/{1}项，读完后再次点击结束：{2}", itemIndex + 1, items.Count, items[itemIndex]);
            funcBar.StartRecording(RecordingPath(itemIndex));
        }

        private void funcBar_OnRecordingFinished()
        {
            // Restores the start button whether or not the recording is counted.
            funcBar.ResetStartStatus();
            if (recordingCancelled)
            {
                // A recording stopped by StopAction (leaving, or switching question or section)
                // does not advance the item.
                return;
            }
            lastRecordingPath = RecordingPath(itemIndex);
            funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, true);
            funcBar.SetButtonEnabled(ControlBarTypes.Previous, questionIndex > 0);
            funcBar.SetButtonEnabled(ControlBarTypes.Next, questionIndex < questions.Length - 1);
            // Advances to the next item; after the last one (itemIndex equals items.Count, e.g. 3
            // of 3), all recordings of the round are submitted.
            itemIndex++;
            if (itemIndex < items.Count)
            {
                showItemPrompt();
                return;
            }
            submit();
        }

        private void funcBar_OnRecordingFailed()
        {
            // itemIndex is not changed, so the user retries the same item.
            funcBar.ResetStartStatus();
            lb_item.Text = "录音失败，请检查录音设备后重试。";
        }

        private void funcBar_OnPlayingPreStart(AudioTypes audioType)
        {
            if (audioType == AudioTypes.Recording)
            {
                // Plays the most recently finished item's recording, not the whole round.
                funcBar.StartPlaying(lastRecordingPath, audioType);
                return;
            }
            UnitQuestionsAccessories[] accessories = CurrentQuestion == null ? null : CurrentQuestion.ListUnitQuestionsAccessories;
            if (accessories == null || accessories.Length == 0)
            {
                funcBar.ResetPlaysourceStatus();
                lb_item.Text = "本题没有原音。";
                return;
            }
            // Only the first accessory is played, and the file extension comes from its original
            // file name.
            funcBar.StartPlaying(accessories[0].Accessories.FileData, Path.GetExtension(accessories[0].Accessories.SourceFileName), audioType);
        }

        private void funcBar_OnPreviousQuestion()
        {
            if (questionIndex > 0)
            {
                // Stopping before the index changes cancels a recording in progress, so it is not
                // counted toward the new question.
                StopAction();
                questionIndex--;
                ShowQuestion();
            }
        }

        private void funcBar_OnNextQuestion()
        {
            if (questionIndex < questions.Length - 1)
            {
                StopAction();
                questionIndex++;
                ShowQuestion();
            }
        }
        #endregion

        #region 评分
        /// <summary>
        /// 上传本题的录音，按录音顺序生成评分参数与小题成绩，交给评分等待界面
        /// </summary>
        private void submit()
        {
            // Parameters, item scores and upload paths are built in one loop over items, so the
            // i-th entry of each list refers to the same recording.
            UnitQuestions question = CurrentQuestion;
            QuestionScore questionScore = new QuestionScore();
            questionScore.QuestionId = question.Id;
            questionScore.UnitQuestionId = question.Id;
            questionScore.QuestionType = typeCode;
            questionScore.QuestionTypeName = sectionTitle;
            questionScore.SectionCode = sectionCode;
            questionScore.QuestionTitle = question.Title;
            questionScore.FullScore = 100;
            questionScore.QuestionAmount = items.Count;
            questionScore.StudentName = CommonService.Student.Realname;
            questionScore.ExamNo = CommonService.Student.Accountname;
            List<ScoreParameter> listScoreParameter = new List<ScoreParameter>();
            List<string> recordingPaths = new List<string>();
            for (int i = 0; i < items.Count; i++)
            {
                ScoreParameter scoreParameter = new ScoreParameter();
                scoreParameter.CoreType = typeCode;
                scoreParameter.CoreTypeName = sectionTitle;
                scoreParameter.RecordingFileName = RecordingFileName(i);
                scoreParameter.Status = ScoreStatus.Upload;
                listScoreParameter.Add(scoreParameter);

                ItemScore itemScore = new ItemScore();
                itemScore.UnitQuestionId = question.Id;
                itemScore.QuestionTitle = items[i];
                itemScore.RecordingFileName = RecordingFileName(i);
                questionScore.Items.Add(itemScore);
                recordingPaths.Add(RecordingPath(i));
            }
            // The submitted names are kept for ShowScore; newRound then switches to a fresh
            // prefix, so recording the question again cannot replace files of this submission.
            submittedRecordings = listScoreParameter.ConvertAll(parameter => parameter.RecordingFileName);
            newRound();
            showItemPrompt();
            RecordingUpload.Upload(recordingPaths);
            OnSubmitted();
            ((MainForm)ParentForm).ShowUploadWaiting(examType, listScoreParameter, questionScore);
        }

        /// <summary>
        /// 本题录音已交给评分之后
        /// </summary>
        protected virtual void OnSubmitted()
        {
        }

        /// <summary>
        /// 在界面上显示评分结果
        /// </summary>
        public void ShowScore(ScoreResult scoreResult)
        {
            StringBuilder text = new StringBuilder("评分结果：");
            for (int i = 0; i < submittedRecordings.Count; i++)
            {
                // Results are matched by recording file name, not by position, so a missing or
                // reordered result still lands on the right item.
                ScoreResultItem result = scoreResult.ScoreResultItemList.Find(item => item.RecordingFileName == submittedRecordings[i]);
                text.AppendFormat("  第{0}项 ", i + 1);
                if (result == null)
                {
                    text.Append("未评分");
                }
                else if (!string.IsNullOrEmpty(result.ErrorInfo))
                {
                    text.Append(result.ErrorInfo);
                }
                else
                {
                    text.AppendFormat("{0}分（完整度{1} 发音{2} 流利度{3}）", result.Total, result.Integrity, result.Pronunciation, result.Fluency);
                }
            }
            lb_score.Text = text.ToString();
        }
        #endregion

        /// <summary>
        /// 停止播放与录音
        /// </summary>
        public void StopAction()
        {
            if (funcBar.ControlBarState == ControlBarStatus.Recording)
            {
                // Only a recording actually in progress is marked cancelled, so a finish report
                // that may follow this stop is ignored; when nothing is recording, the flag keeps
                // its value.
                recordingCancelled = true;
            }
            funcBar.StopPlaying();
            funcBar.StopRecording();
        }
    }
}
