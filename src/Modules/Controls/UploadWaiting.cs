/*
 * Waits for a scoring server to grade uploaded recordings, then folds the grades into the exam or
 * training score objects, saves them through the web service and opens the score view. Start opens
 * a socket client and sends a check request for the recordings still marked as uploaded. The
 * server's reply switches the request to a score query, builds the progress bars and starts a
 * 3-second poll timer. Each score reply updates the parameter statuses in Refresh, which restarts
 * the timer until no recording is pending and then reads the results by ExamType. The read methods
 * end in a save whose async completion opens the view, while the skip button, Reset and disposal
 * stop the waiting through the noWait flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.SystemManageService;
using MockExamClient.QuestionManageService;
using ScoreLibrary;
using MockExamClient.Modules.Common;
using System.Threading;
using SocketPackage;
using SocketPackage.Model;
using SocketPackage.Enum;
using System.Reflection;
using SocketPackage.ErrorLogRecord;
using MockExamClient.QuestionTemplate.Template;
using MockExamClient.Modules.Score;
using System.Text;

namespace MockExamClient.Modules.Controls
{
    public partial class UploadWaiting : UserControl
    {
        /// <summary>
        /// Builds the layout, fetches the two service proxies and attaches the completion handlers.
        /// No socket work starts here: that waits for Start, and the poll timer is created in
        /// OnLoad.
        /// </summary>
        public UploadWaiting()
        {
            InitializeComponent();
            // Fill docking lets the parent decide the size, and OnResize then places the panel,
            // icon, label and button inside it.
            this.Dock = DockStyle.Fill;

            this.scoreResult = new ScoreResult();
            this.questionManageService = CommonService.GetQuestionManageService();
            this.systemManageService = CommonService.GetSystemManageService();

            // These subscriptions belong to the proxies fetched just above. Start disposes these
            // proxies and subscribes the same handlers on new ones, so each round listens on its
            // own proxies.
            systemManageService.Student_AddLogCompleted += new Student_AddLogCompletedEventHandler(uc_uploadWait_Student_AddLogCompleted);
            questionManageService.Training_SaveResultCompleted += new Training_SaveResultCompletedEventHandler(uc_uploadWait_Training_SaveResultCompleted);
            questionManageService.BatchAddMsTrainingScoreCompleted += new BatchAddMsTrainingScoreCompletedEventHandler(batchAddMsTrainingScoreCompleted);
            btn_skip.Click += new EventHandler(btn_skip_Click);

            // Disposal has to detach from the socket client and stop the timer, since both can
            // still call back into this control after it is gone.
            this.Disposed += new EventHandler(uc_uploadWait_Disposed);
        }

        /// <summary>
        /// Shuts down the waiting when the control is disposed, in the same way as Reset but
        /// keeping the parameter list.
        /// </summary>
        private void uc_uploadWait_Disposed(object sender, EventArgs e)
        {
            // Set first, so any score reply already in flight is dropped by
            // socketClient_onReceived instead of reaching Invoke on a disposed control.
            noWait = true;

            if (messageClient != null)
            {
                // Removing a handler uses delegate equality on target and method, so the new
                // delegate built here matches the one added in getScore.
                messageClient.onTransferResult -= new SocketPackage.Delegate.SocketDelegate.TransferResult(socketClient_onTransferResult);
                messageClient.onReceived -= new SocketPackage.Delegate.SocketDelegate.ReceivedDelegate(socketClient_onReceived);
            }

            // A timer left running would call getScoreTimer_Tick and send a request on behalf of a
            // control that no longer exists.
            if (getScoreTimer != null)
            {
                getScoreTimer.Stop();
                getScoreTimer.Dispose();
                getScoreTimer = null;
            }
        }

        void uc_uploadWait_Student_AddLogCompleted(object sender, Student_AddLogCompletedEventArgs e)
        {
         
        }

        /// <summary>
        /// saveMockExamInfo is the only caller of this save. The paper score view opens when it
        /// completes, after a failed save has been reported.
        /// </summary>
        void uc_uploadWait_Training_SaveResultCompleted(object sender, Training_SaveResultCompletedEventArgs e)
        {
            // A save counts as failed when the call raised an error or the service answered false;
            // either way the user sees the same box before the view opens.
            if (e.Error != null || !e.Result)
            {
                MessageBox.Show("保存成绩失败。", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            showPaperScoreResultForm();
        }

        /// <summary>
        /// Base and special training both save through BatchAddMsTrainingScore, so the completion
        /// picks the view by ExamType. The view opens after any completion, after a failed save
        /// has been reported.
        /// </summary>
        void batchAddMsTrainingScoreCompleted(object sender, BatchAddMsTrainingScoreCompletedEventArgs e)
        {
            if (e.Error != null || !e.Result)
            {
                MessageBox.Show("保存成绩失败。", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Mock exams are not handled here because they save through Training_SaveResult, whose
            // completion opens the paper view.
            if (this.ExamType == ExamType.BaseTrain)
            {
                showQuestionScoreResultInner(scoreResult);
                return;
            }
            else if (this.ExamType == ExamType.SpecialTrain)
            {
                showQuestionScoreResultForm();
                return;
            }
        }

        /// <summary>
        /// Sets the navigation title and creates the poll timer. The timer is not started here; it
        /// starts only after the server answers the first check request.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Found by name through reflection, so any parent form with a public SetNavTitle
            // taking a string and a bool gets the title. A parent without that method is skipped
            // silently.
            MethodInfo setNavTitle = ParentForm.GetType().GetMethod("SetNavTitle");

            if (setNavTitle != null)
            {
                setNavTitle.Invoke(ParentForm, new object[] { "评分处理", false });
            }

            // The constructor's 1000 ms is overwritten with 3000 ms, the polling period. Reset
            // disposes the timer and nulls the field, and Start creates it again.
            this.getScoreTimer = new System.Timers.Timer(1000);
            this.getScoreTimer.Interval = 3000;
            this.getScoreTimer.Elapsed += new System.Timers.ElapsedEventHandler(getScoreTimer_Tick);
        }

        ExaminationItem examination;
        public ExaminationItem Examination
        {
            get { return examination; }
            set { examination = value; }
        }

        /// <summary>
        /// Mock-exam record that saveMockExamInfo fills with the paper totals and the per-item
        /// scores before sending it to the service.
        /// </summary>
        Training training;
        public Training Training
        {
            get { return training; }
            set { training = value; }
        }

        /// <summary>
        /// Chooses how results are read, which save runs and which score view opens: MockExam,
        /// SpecialTrain or BaseTrain.
        /// </summary>
        ExamType examType;
        public ExamType ExamType
        {
            get { return examType; }
            set { examType = value; }
        }

        /// <summary>
        /// Mock-exam score tree. Its questions and items must line up, in order, with
        /// ListScoreParameter, because readPaperScoreResult walks both with one running index.
        /// </summary>
        PaperScore paperScore;
        public PaperScore PaperScore
        {
            get { return paperScore; }
            set { paperScore = value; }
        }

        /// <summary>
        /// Score of a single question, used by special and base training. Its items are matched to
        /// ListScoreParameter by the same index.
        /// </summary>
        QuestionScore questionScore;
        public QuestionScore QuestionScore
        {
            get { return questionScore; }
            set { questionScore = value; }
        }

        /// <summary>
        /// Accepted recognition texts for base training. A confidence result counts only when the
        /// recognized text equals one of these strings exactly.
        /// </summary>
        private List<String> answerList;
        public List<String> AnswerList
        {
            get { return answerList; }
            set { answerList = value; }
        }

        /// <summary>
        /// Socket connection to the scoring server. getScore replaces it with a new client each
        /// time it runs, including after a closed connection.
        /// </summary>
        SocketClient messageClient;
        /// <summary>
        /// Poll timer for score queries. Each tick stops it, and Refresh starts it again while
        /// recordings are still pending.
        /// </summary>
        System.Timers.Timer getScoreTimer;

        /// <summary>
        /// Latest list of results from a ^ReturnScore reply. It is replaced as a whole on each
        /// reply that has line breaks, and searched by recording file name.
        /// </summary>
        ScoreResult scoreResult;
        /// <summary>
        /// One entry per recording, in item order. Each entry carries the file name, the core type
        /// and a status that moves from Upload through Scoring to Show or Error.
        /// </summary>
        private List<ScoreParameter> listScoreParameter;

        public List<ScoreParameter> ListScoreParameter
        {
            get { return listScoreParameter; }
            set { listScoreParameter = value; }
        }

        /// <summary>
        /// The request that sendMessage sends. getScore sets it to ^CheckCompleteAudio, and after
        /// the server's first reply it becomes ^GetScore.
        /// </summary>
        String message = string.Empty;

        /// <summary>
        /// 是否继续等待
        /// </summary>
        private bool noWait = false;
        /// <summary>
        /// 是否获取成绩完成
        /// </summary>
        private bool getScoreComplete = false;

        /// <summary>
        /// Event-based async proxies. Each save call reports back through the completion events
        /// attached in the constructor and in Start.
        /// </summary>
        QuestionManageService.QuestionManageService questionManageService;
        SystemManageService.SystemManageService systemManageService;

        /// <summary>
        /// Rebuilds the progress bars, one UploadControlBar per parameter, stacked from the top of
        /// the scrolling panel. It runs through Invoke because it is called from the socket reply
        /// handler.
        /// </summary>
        private void InitUI()
        {
            if (listScoreParameter != null)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    // Bars of an earlier round are released before the new set is added.
                    while (pl_container.Controls.Count > 0)
                    {
                        pl_container.Controls[0].Dispose();
                    }
                    // Each bar is placed at the running height of the bars above it, so bars of
                    // differing heights stack without gaps; AutoScroll scrolls the panel when they
                    // pass its height.
                    int totalHeight = 0;
                    string theCoreType = "";
                    int count = 0;
                    for (int i = 0; i < listScoreParameter.Count; i++)
                    {
                        ScoreParameter scoreParameter = listScoreParameter[i];
                        // The count numbers consecutive parameters of the same core type and
                        // restarts at 1 when the type changes. Types A, A, B, A give the bars the
                        // pairs (1,1), (2,2), (3,1) and (4,1).
                        if (theCoreType.Equals(scoreParameter.CoreType))
                        {
                            count++;
                        }
                        else
                        {
                            theCoreType = scoreParameter.CoreType;
                            count = 1;
                        }
                        // The bar receives its 1-based position in the whole list as well as its
                        // position within the current run of its core type.
                        UploadControlBar ucb = new UploadControlBar(scoreParameter, i + 1, count);

                        ucb.Top = totalHeight;
                        totalHeight += ucb.Height;
                        pl_container.Controls.Add(ucb);
                    }
                });

                // Control.Invoke runs the delegate on the thread that owns the control and blocks
                // until it returns, so the panel is changed only on that thread.
                Invoke(method);
            }
        }

        /// <summary>
        /// Lays the children out against the client area instead of the designer's fixed positions.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The panel starts 50 px below the top and leaves 60 px at the bottom for the status
            // row. At the designer size of 630 by 510 this gives a height of 400 and a left edge
            // of (630 - 550) / 2 = 40.
            pl_container.Height = this.ClientRectangle.Height - 50 - 60;
            pl_container.Top = 50;
            pl_container.Left = (this.ClientRectangle.Width - pl_container.Width) / 2;

            // The icon and label are centred together as one group. With the designer sizes the
            // icon gets left (630 - 32 - 166) / 2 = 216 and top 510 - 32 - 20 = 458.
            pb_status.Left = (this.ClientRectangle.Width - pb_status.Width - lb_status.Width) / 2;
            pb_status.Top = this.ClientRectangle.Height - pb_status.Height - 20;

            // The label sits 10 px right of the icon and 8 px lower, which puts it at (258, 466)
            // for the example above.
            lb_status.Location = pb_status.Location + new Size(pb_status.Width + 10, 8);
            // The skip button follows 20 px after the label's width and 4 px higher, which gives
            // (444, 462) in the same example.
            btn_skip.Location = lb_status.Location + new Size(lb_status.Width + 20, -4);
        }

        /// <summary>
        /// Elapsed of System.Timers.Timer is raised on a thread-pool thread here, so everything
        /// this tick calls must reach the UI through Invoke.
        /// </summary>
        void getScoreTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first, so that no further request goes out before the reply to this one is
            // handled; Refresh decides whether polling goes on.
            getScoreTimer.Stop();

            sendMessage();
        }

        /// <summary>
        /// Sets the status text through Invoke, since the save methods that call this can run on
        /// the socket or timer thread.
        /// </summary>
        private void updateStatus(string info)
        {
            Invoke(new MethodInvoker(() =>
            {
                lb_status.Text = info;
            }));
        }

        /// <summary>
        /// Opens the mock-exam score view on the UI thread. The parent form must be a MainForm, or
        /// the cast throws.
        /// </summary>
        private void showPaperScoreResultForm()
        {
            Invoke(new MethodInvoker(() =>
            {
                // The score view reads paperScore as readPaperScoreResult left it. After a skip,
                // it is opened without that reading step.
                MainForm mf = (MainForm)ParentForm;
                mf.ShowExamScore(this.paperScore);
            }));
        }

        /// <summary>
        /// Opens the special-training view for questionScore on the UI thread. Like the other view
        /// openers, it needs a MainForm parent.
        /// </summary>
        private void showQuestionScoreResultForm()
        {
            Invoke(new MethodInvoker(() =>
            {
                MainForm mf = (MainForm)ParentForm;
                mf.ShowTrainingScore(this.questionScore);
            }));
        }

        /// <summary>
        /// Opens the base-training result inside the main form. It receives the raw ScoreResult
        /// list, whereas the other views receive the score objects.
        /// </summary>
        private void showQuestionScoreResultInner(ScoreResult scoreResult)
        {
            Invoke(new MethodInvoker(() =>
            {
                MainForm mf = (MainForm)ParentForm;
                mf.ShowInnerScore(scoreResult);
            }));
        }

        private void saveClassExamInfo()
        {
            List<ExaminationScore> list = new List<ExaminationScore>();

            int sequence = 0;
            for (int i = 0; i < paperScore.ListQuestionScore.Count; i++)
            {
                for (int j = 0; j < paperScore.ListQuestionScore[i].Items.Count; j++)
                {
                    sequence++;
                    ExaminationScore examinationScore = new ExaminationScore();
                    examinationScore.ClassExaminationItemId = examination.Id;
                    examinationScore.QuestionId = paperScore.ListQuestionScore[i].QuestionId;
                    examinationScore.UnitQuestionId = string.Empty;
                    examinationScore.Sequence = sequence;
                    examinationScore.Score = paperScore.ListQuestionScore[i].Items[j].Total;
                    examinationScore.Integrity = paperScore.ListQuestionScore[i].Items[j].Integrity;
                    examinationScore.Pronunciation = paperScore.ListQuestionScore[i].Items[j].Pronunciation;
                    examinationScore.Fluency = paperScore.ListQuestionScore[i].Items[j].Fluency;
                    examinationScore.Description = string.IsNullOrEmpty(paperScore.ListQuestionScore[i].Items[j].ErrorInfo)
                        ? ""
                        : paperScore.ListQuestionScore[i].Items[j].ErrorInfo;
                    examinationScore.AudioId = "";
                    examinationScore.AudioUrl = paperScore.ListQuestionScore[i].Items[j].SavePath + "\\" + paperScore.ListQuestionScore[i].Items[j].RecordingFileName;
                    list.Add(examinationScore);
                }
            }

            examination.Score = paperScore.Total;
            examination.Integrity = paperScore.Integrity;
            examination.Pronunciation = paperScore.Pronunciation;
            examination.Fluency = paperScore.Fluency;

            examination.ExaminationScoreList = list.ToArray();

            try
            {
                updateStatus("正在保存成绩，请稍候...");
                questionManageService.Examination_SaveResultAsync(examination);
            }
            catch (Exception exce)
            {
                string errorInfo = "保存班级考试试题数据";

                ErrorLog.LogInfo(errorInfo, exce);
            }
        }

        /// <summary>
        /// Flattens the paper into one TrainingScore per recorded item, copies the paper totals
        /// onto training and sends it. The view opens from the completion handler, or from the
        /// catch block if the call cannot be started.
        /// </summary>
        private void saveMockExamInfo()
        {
            List<TrainingScore> list = new List<TrainingScore>();

            // Sequence runs across the whole paper, not per question. Questions with 2 and 3 items
            // give the sequences 1 to 5.
            int sequence = 0;
            for (int i = 0; i < paperScore.ListQuestionScore.Count; i++)
            {
                for (int j = 0; j < paperScore.ListQuestionScore[i].Items.Count; j++)
                {
                    sequence++;
                    TrainingScore trainingScore = new TrainingScore();
                    trainingScore.TrainingId = training.Id;
                    trainingScore.QuestionId = paperScore.ListQuestionScore[i].QuestionId;
                    trainingScore.UnitQuestionId = string.Empty;
                    trainingScore.Sequence = sequence;
                    trainingScore.Score = paperScore.ListQuestionScore[i].Items[j].Total;
                    trainingScore.Integrity = paperScore.ListQuestionScore[i].Items[j].Integrity;
                    trainingScore.Pronunciation = paperScore.ListQuestionScore[i].Items[j].Pronunciation;
                    trainingScore.Fluency = paperScore.ListQuestionScore[i].Items[j].Fluency;
                    // A missing error text is stored as an empty string rather than null, so
                    // Description is always set.
                    trainingScore.Description = string.IsNullOrEmpty(paperScore.ListQuestionScore[i].Items[j].ErrorInfo)
                        ? ""
                        : paperScore.ListQuestionScore[i].Items[j].ErrorInfo;
                    trainingScore.AudioId = "";
                    // The stored audio path joins the save folder and the file name with a
                    // backslash. It is built even for unscored items, whose SavePath may never
                    // have been set by the read step.
                    trainingScore.AudioUrl = paperScore.ListQuestionScore[i].Items[j].SavePath + "\\" + paperScore.ListQuestionScore[i].Items[j].RecordingFileName;
                    list.Add(trainingScore);
                }
            }

            // The paper-level totals come from readPaperScoreResult, which must therefore run
            // first; saveScoreResult is only reached from the read methods.
            training.Score = paperScore.Total;
            training.Integrity = paperScore.Integrity;
            training.Pronunciation = paperScore.Pronunciation;
            training.Fluency = paperScore.Fluency;

            training.TrainingScoreList = list.ToArray();

            try
            {
                updateStatus("正在保存成绩，请稍候...");
                // Only errors thrown while starting the call land in this catch. Errors returned
                // by the service arrive later through e.Error in the completion handler.
                questionManageService.Training_SaveResultAsync(training);
            }
            catch (Exception exce)
            {
                string errorInfo = "保存模拟考试试题数据";

                ErrorLog.LogInfo(errorInfo, exce);
                // The view still opens when the call cannot be started, so the user is not left on
                // the waiting screen.
                showPaperScoreResultForm();
            }
        }

        /// <summary>
        /// Saves one MsTrainingScore per item of the question, numbered from 1, and the completion
        /// handler then opens the special-training view.
        /// </summary>
        private void saveSpecialTrainingScore()
        {
            List<QuestionManageService.MsTrainingScore> list = new List<QuestionManageService.MsTrainingScore>();

            int sequence = 0;
            //只保存单个结果
            for (int i = 0; i < questionScore.Items.Count; i++)
            {
                sequence++;
                QuestionManageService.MsTrainingScore msTrainingScore = new MockExamClient.QuestionManageService.MsTrainingScore();
                msTrainingScore.StudentId = CommonService.Student.Id;
                msTrainingScore.SectionCode = questionScore.SectionCode;
                msTrainingScore.QuestionTypeId = questionScore.QuestionType;
                msTrainingScore.QuestionId = questionScore.QuestionId;
                msTrainingScore.UnitQuestionId = "";
                msTrainingScore.Sequence = sequence;
                msTrainingScore.Score = questionScore.Items[i].Total;
                msTrainingScore.Integrity = questionScore.Items[i].Integrity;
                msTrainingScore.Pronunciation = questionScore.Items[i].Pronunciation;
                msTrainingScore.Fluency = questionScore.Items[i].Fluency;
                // Here Description holds the question title for every record, not the item's error
                // text as in the mock-exam save.
                msTrainingScore.Description = questionScore.QuestionTitle;
                msTrainingScore.AudioId = "";
                msTrainingScore.AudioUrl = questionScore.Items[i].SavePath + "\\"
                                           + questionScore.Items[i].RecordingFileName;
                list.Add(msTrainingScore);
            }

            try
            {
                updateStatus("正在保存成绩，请稍候...");
                // The service receives the whole batch in a single async call, and
                // batchAddMsTrainingScoreCompleted receives its result.
                questionManageService.BatchAddMsTrainingScoreAsync(list.ToArray());
            }
            catch (Exception exce)
            {
                string errorInfo = "保存专项训练试题数据";

                ErrorLog.LogInfo(errorInfo, exce);
                // Opens the view even when the save could not be started, in the same way as the
                // mock-exam path.
                showQuestionScoreResultForm();
            }
        }

        /// <summary>
        /// Saves the whole base-training question as a single record, using the question-level
        /// totals that readBaseTrainScoreResult computed instead of per-item scores.
        /// </summary>
        private void saveBaseTrainingScore()
        {
            List<QuestionManageService.MsTrainingScore> list =
                new List<QuestionManageService.MsTrainingScore>();

            //只保存单个结果
            QuestionManageService.MsTrainingScore msTrainingScore =
                new MockExamClient.QuestionManageService.MsTrainingScore();
            msTrainingScore.StudentId = CommonService.Student.Id;
            msTrainingScore.SectionCode = questionScore.SectionCode;
            msTrainingScore.QuestionTypeId = questionScore.QuestionType;
            msTrainingScore.QuestionId = questionScore.QuestionId;
            msTrainingScore.UnitQuestionId = questionScore.UnitQuestionId;
            // A single record always has Sequence 1, and UnitQuestionId is taken from the question
            // rather than left empty.
            msTrainingScore.Sequence = 1;
            msTrainingScore.Score = questionScore.Total;
            msTrainingScore.Integrity = questionScore.Integrity;
            msTrainingScore.Pronunciation = questionScore.Pronunciation;
            msTrainingScore.Fluency = questionScore.Fluency;
            msTrainingScore.Description = questionScore.QuestionTitle;
            msTrainingScore.AudioId = "";
            // All item recordings go into one AudioUrl, separated by '|' with no trailing
            // separator. Save path A with the files x and y gives A\x|A\y.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < questionScore.Items.Count; i++)
            {
                sb.Append(questionScore.Items[i].SavePath + "\\" + questionScore.Items[i].RecordingFileName);
                if (i < questionScore.Items.Count - 1)
                {
                    sb.Append("|");
                }
            }
            msTrainingScore.AudioUrl = sb.ToString();
            list.Add(msTrainingScore);
            try
            {
                updateStatus("正在保存成绩，请稍候...");
                questionManageService.BatchAddMsTrainingScoreAsync(list.ToArray());
            }
            catch (Exception exce)
            {
                string errorInfo = "保存基础训练试题数据";

                ErrorLog.LogInfo(errorInfo, exce);
                // Shows the inner result from the raw scoreResult list when the save cannot be
                // started.
                showQuestionScoreResultInner(scoreResult);
            }
        }

        /// <summary>
        /// Logs the end of a mock exam through the system service. The async call is not awaited,
        /// and only an error thrown while starting it is logged here.
        /// </summary>
        private void saveExamFinishedLog()
        {
            try
            {
                // Other exam types write no end log.
                if (ExamType == ExamType.MockExam)
                {
                    systemManageService.Student_AddLogAsync(CommonService.Student.Id, "模拟考试结束", "模拟考试结束。");
                }
            }
            catch (Exception exce)
            {
                ErrorLog.LogInfo("写入[模拟考试结束]状态失败", exce);
            }
        }

        /// <summary>
        /// Dispatches to the save that matches ExamType. A type outside the three listed saves
        /// nothing, so no completion handler fires and no view opens from here.
        /// </summary>
        private void saveScoreResult()
        {           
            if (this.ExamType == ExamType.MockExam)
            {
                saveMockExamInfo();
            }
            else if (this.ExamType == ExamType.SpecialTrain)
            {
                saveSpecialTrainingScore();
            }
            else if (this.ExamType == ExamType.BaseTrain)
            {
                saveBaseTrainingScore();
            }
        }

        /// <summary>
        /// Linear search on exact file name, which returns the first match. Null means the server
        /// sent no result for that recording, and the read methods then mark the item as not
        /// scored.
        /// </summary>
        private ScoreResultItem findResult(string recordingFileName)
        {
            for (int i = 0; i < scoreResult.ScoreResultItemList.Count; i++)
            {
                if (scoreResult.ScoreResultItemList[i].RecordingFileName == recordingFileName)
                {
                    return scoreResult.ScoreResultItemList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Any type other than special or base training is read as a paper, so mock exams take the
        /// last branch.
        /// </summary>
        private void readScoreResult()
        {
            if (this.ExamType == ExamType.SpecialTrain)
            {
                readSpecialTrainScoreResult();
            }
            else if (this.ExamType == ExamType.BaseTrain)
            {
                readBaseTrainScoreResult();
            }
            else
            {
                readPaperScoreResult();
            }
        }

        /// <summary>
        /// 读取模拟考试的结果
        /// </summary>
        private void readPaperScoreResult()
        {
            // Every total below is built with +=, so whatever ClearResult leaves on the paper and
            // its questions is the starting value.
            paperScore.ClearResult();

            // One running index over ListScoreParameter across all questions. With questions of 2
            // and 3 items, item (1, 0) reads parameter 2, so the list must be in the paper's item
            // order.
            int recordingIndex = 0;

            int integrityCount = 0;
            int pronunciationCount = 0;
            int fluencyCount = 0;

            // Each question's Total is the sum of its item totals, while its integrity,
            // pronunciation and fluency become means over only the items that reported them.
            for (int i = 0; i < paperScore.ListQuestionScore.Count; i++)
            {
                int itemIntegrityCount = 0;
                int itemPronunciationCount = 0;
                int itemFluencyCount = 0;

                for (int j = 0; j < paperScore.ListQuestionScore[i].Items.Count; j++)
                {
                    // Items are matched to results through the file name held in the parameter,
                    // not through their own position in the result list.
                    ScoreResultItem resultItem = findResult(listScoreParameter[recordingIndex].RecordingFileName);
                    // The title numbering restarts for each question, so the second item of any
                    // question gets the core type name followed by 2.
                    paperScore.ListQuestionScore[i].Items[j].QuestionTitle = listScoreParameter[recordingIndex].CoreTypeName + (j + 1).ToString();
                    paperScore.ListQuestionScore[i].Items[j].RecordingFileName
                        = listScoreParameter[recordingIndex].RecordingFileName;

                    // A result exists here. An empty error text means the item was scored;
                    // otherwise the server's error text is copied and the item keeps no scores.
                    if (resultItem != null)
                    {
                        // A null SavePath leaves any earlier path on the item in place.
                        if (resultItem.SavePath != null)
                        {
                            paperScore.ListQuestionScore[i].Items[j].SavePath
                                 = resultItem.SavePath;
                        }
                        // A scored item takes each dimension only if the server sent it, and only
                        // sent dimensions are counted in the question means below.
                        if (string.IsNullOrEmpty(resultItem.ErrorInfo))
                        {
                            paperScore.ListQuestionScore[i].Items[j].HasScore = true;

                            // The item total is added to the question sum, but it is never
                            // counted, because totals are summed rather than averaged.
                            if (resultItem.Total != null)
                            {
                                paperScore.ListQuestionScore[i].Items[j].Total
                                   = (float)resultItem.Total;
                                paperScore.ListQuestionScore[i].Total
                                    += paperScore.ListQuestionScore[i].Items[j].Total;
                            }
                            
                            if (resultItem.Integrity != null)
                            {
                                paperScore.ListQuestionScore[i].Items[j].Integrity
                                    = (float)resultItem.Integrity;
                                paperScore.ListQuestionScore[i].Integrity
                                    += paperScore.ListQuestionScore[i].Items[j].Integrity;
                                itemIntegrityCount++;
                            }
                            if (resultItem.Pronunciation != null)
                            {
                                paperScore.ListQuestionScore[i].Items[j].Pronunciation
                                    = (float)resultItem.Pronunciation;
                                paperScore.ListQuestionScore[i].Pronunciation
                                    += paperScore.ListQuestionScore[i].Items[j].Pronunciation;
                                itemPronunciationCount++;
                            }
                            if (resultItem.Fluency != null)
                            {
                                paperScore.ListQuestionScore[i].Items[j].Fluency
                                    = (float)resultItem.Fluency;
                                paperScore.ListQuestionScore[i].Fluency
                                    += paperScore.ListQuestionScore[i].Items[j].Fluency;
                                itemFluencyCount++;
                            }
                            // Detail entries are appended to the item's Details; an entry without
                            // a score keeps the ItemDetailScore default.
                            if (resultItem.ScoreResultItemDetailList != null)
                            {
                                for (int k = 0; k < resultItem.ScoreResultItemDetailList.Count; k++)
                                {
                                    ItemDetailScore itemDetailScore = new ItemDetailScore();

                                    itemDetailScore.Text = resultItem.ScoreResultItemDetailList[k].Text;
                                    if (resultItem.ScoreResultItemDetailList[k].Score != null)
                                    {
                                        itemDetailScore.Score = (float)resultItem.ScoreResultItemDetailList[k].Score;
                                    }

                                    paperScore.ListQuestionScore[i].Items[j].Details.Add(itemDetailScore);
                                }
                            }
                        }
                        else
                        {
                            // Error results add nothing to any sum or count, so they do not pull
                            // the question means down.
                            paperScore.ListQuestionScore[i].Items[j].ErrorInfo
                                = resultItem.ErrorInfo;
                            paperScore.ListQuestionScore[i].Items[j].HasScore = false;
                        }
                    }
                    else
                    {
                        // No result at all for the file gives the item a fixed error text and no
                        // score, which is the same outcome as a server error.
                        paperScore.ListQuestionScore[i].Items[j].ErrorInfo
                            = "未评分";
                        paperScore.ListQuestionScore[i].Items[j].HasScore = false;
                    }

                    recordingIndex++;
                }

                // The paper Total is the sum of all question totals and is not averaged.
                paperScore.Total
                    += paperScore.ListQuestionScore[i].Total;

                // Question dimension means are rounded to one decimal. Integrity 80 and 90 give
                // 85.0, while a question with no reported integrity keeps its value and is left
                // out of the paper mean.
                if (itemIntegrityCount > 0)
                {
                    paperScore.ListQuestionScore[i].Integrity
                        = (float)Math.Round(paperScore.ListQuestionScore[i].Integrity
                        / itemIntegrityCount, 1);
                    paperScore.Integrity
                        += paperScore.ListQuestionScore[i].Integrity;
                       
                    integrityCount++;
                }
                if (itemPronunciationCount > 0)
                {
                    paperScore.ListQuestionScore[i].Pronunciation
                        = (float)Math.Round(paperScore.ListQuestionScore[i].Pronunciation
                        / itemPronunciationCount, 1);
                    paperScore.Pronunciation
                        += paperScore.ListQuestionScore[i].Pronunciation;
                    pronunciationCount++;
                }
                if (itemFluencyCount > 0)
                {
                    paperScore.ListQuestionScore[i].Fluency
                        = (float)Math.Round(paperScore.ListQuestionScore[i].Fluency
                        / itemFluencyCount, 1);
                    paperScore.Fluency
                        += paperScore.ListQuestionScore[i].Fluency;
                    fluencyCount++;
                }
            }

            // Math.Round without a mode rounds midpoints to even, which applies here and to every
            // rounding below.
            paperScore.Total = (float)Math.Round(paperScore.Total, 1);
            // Paper dimensions are the mean of the per-question means, not of all items, and count
            // only questions that had at least one value. Example: question 1 has integrity 80 and
            // 90, giving 85, and question 2 has a single 70. The paper gets (85 + 70) / 2 = 77.5,
            // whereas averaging the three items would give 80.
            // A dimension that no question reported stays at zero.
            if (integrityCount > 0)
            {
                paperScore.Integrity = (float)Math.Round(paperScore.Integrity
                    / integrityCount, 1);
            }
            if (pronunciationCount > 0)
            {
                paperScore.Pronunciation = (float)Math.Round(paperScore.Pronunciation
                    / pronunciationCount, 1);
            }
            if (fluencyCount > 0)
            {
                paperScore.Fluency = (float)Math.Round(paperScore.Fluency
                    / fluencyCount, 1);
            }

            // The results are complete at this point, so the save can start; its completion
            // handler opens the score view.
            saveScoreResult();            
        }

        /// <summary>
        /// 读取专项训练结果
        /// </summary>
        private void readSpecialTrainScoreResult()
        {
            // As in the paper read, the sums use +=, so ClearResult sets their starting values.
            questionScore.ClearResult();

            int integrityCount = 0;
            int pronunciationCount = 0;
            int fluencyCount = 0;

            // Item i reads parameter i, so ListScoreParameter must list this question's recordings
            // in item order.
            for (int i = 0; i < questionScore.Items.Count; i++)
            {
                ScoreResultItem resultItem = findResult(listScoreParameter[i].RecordingFileName);
                questionScore.Items[i].QuestionTitle = listScoreParameter[i].CoreTypeName
                    + (i + 1).ToString();
                questionScore.Items[i].RecordingFileName
                    = listScoreParameter[i].RecordingFileName;

                if (resultItem != null)
                {
                    if (resultItem.SavePath != null)
                    {
                        questionScore.Items[i].SavePath
                             = resultItem.SavePath;
                    }
                    if (string.IsNullOrEmpty(resultItem.ErrorInfo))
                    {
                        questionScore.Items[i].HasScore = true;
                        
                        // The question Total is the sum of its item totals and is not averaged,
                        // unlike base training.
                        if (resultItem.Total != null)
                        {
                            questionScore.Items[i].Total
                                = (float)resultItem.Total;
                            questionScore.Total
                                += questionScore.Items[i].Total;
                        }
                        
                        if (resultItem.Integrity != null)
                        {
                            questionScore.Items[i].Integrity
                                = (float)resultItem.Integrity;
                            questionScore.Integrity
                                += questionScore.Items[i].Integrity;
                            integrityCount++;
                        }
                        if (resultItem.Pronunciation != null)
                        {
                            questionScore.Items[i].Pronunciation
                                = (float)resultItem.Pronunciation;
                            questionScore.Pronunciation
                                += questionScore.Items[i].Pronunciation;
                            pronunciationCount++;
                        }
                        if (resultItem.Fluency != null)
                        {
                            questionScore.Items[i].Fluency
                                = (float)resultItem.Fluency;
                            questionScore.Fluency
                                += questionScore.Items[i].Fluency;
                            fluencyCount++;
                        }
                        if (resultItem.ScoreResultItemDetailList != null)
                        {
                            for (int k = 0; k < resultItem.ScoreResultItemDetailList.Count; k++)
                            {
                                ItemDetailScore itemDetailScore = new ItemDetailScore();

                                itemDetailScore.Text = resultItem.ScoreResultItemDetailList[k].Text;
                                if (resultItem.ScoreResultItemDetailList[k].Score != null)
                                {
                                    itemDetailScore.Score = (float)resultItem.ScoreResultItemDetailList[k].Score;
                                }

                                questionScore.Items[i].Details.Add(itemDetailScore);
                            }
                        }
                    }
                    else
                    {
                        questionScore.Items[i].ErrorInfo
                            = resultItem.ErrorInfo;
                        questionScore.Items[i].HasScore = false;
                    }
                }
                else
                {
                    questionScore.Items[i].ErrorInfo
                        = "未评分";
                    questionScore.Items[i].HasScore = false;
                }
            }

            // Each dimension is the mean over the items that reported it, rounded to one decimal.
            // Pronunciation 70 and 75 give 72.5, which stays 72.5.
            if (integrityCount > 0)
            {
                questionScore.Integrity
                    = (float)Math.Round(questionScore.Integrity
                    / integrityCount, 1);
            }
            if (pronunciationCount > 0)
            {
                questionScore.Pronunciation
                    = (float)Math.Round(questionScore.Pronunciation
                    / pronunciationCount, 1);
            }
            if (fluencyCount > 0)
            {
                questionScore.Fluency
                    = (float)Math.Round(questionScore.Fluency
                    / fluencyCount, 1);
            }

            saveScoreResult();
        }

        /// <summary>
        /// 读取基础训练结果
        /// </summary>
        private void readBaseTrainScoreResult()
        {
            // Base training reads the same way as special training, apart from the confidence rule
            // and the averaged total.
            questionScore.ClearResult();

            int integrityCount = 0;
            int pronunciationCount = 0;
            int fluencyCount = 0;

            for (int i = 0; i < questionScore.Items.Count; i++)
            {
                ScoreResultItem resultItem = findResult(listScoreParameter[i].RecordingFileName);
                questionScore.Items[i].QuestionTitle = listScoreParameter[i].CoreTypeName
                    + (i + 1).ToString();
                questionScore.Items[i].RecordingFileName
                    = listScoreParameter[i].RecordingFileName;

                if (resultItem != null)
                {
                    if (resultItem.SavePath != null)
                    {
                        questionScore.Items[i].SavePath
                             = resultItem.SavePath;
                    }
                    if (string.IsNullOrEmpty(resultItem.ErrorInfo))
                    {
                        questionScore.Items[i].HasScore = true;
                        // A result without a confidence value is graded by its Total. A result
                        // with one is graded by whether the recognized text matches an accepted
                        // answer.
                        if (resultItem.Confidence == null)
                        {
                            if (resultItem.Total != null)
                            {
                                questionScore.Items[i].Total
                                    = (float)resultItem.Total;
                                questionScore.Total
                                    += questionScore.Items[i].Total;
                            }
                        }
                        else
                        {
                            // When AnswerList is null, or no accepted answer matches, the item
                            // total is left as ClearResult left it and that value is still added
                            // below.
                            if (AnswerList != null)
                            {
                                for (int j = 0; j < AnswerList.Count; j++)
                                {
                                    // The first answer equal to the recognized text stops the
                                    // search only when its confidence is above 50. Otherwise the
                                    // loop goes on, so a later equal answer gets the same test
                                    // again.
                                    if (AnswerList[j].Equals(resultItem.RecognitionResult))
                                    {
                                        // The confidence becomes the item total, so a match at 72
                                        // scores 72, and a match at 50 or below does not replace
                                        // the total.
                                        if ((float)resultItem.Confidence > 50)
                                        {
                                            questionScore.Items[i].Total = (float)resultItem.Confidence;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Added whatever was decided above, so the question sum always
                            // includes every scored confidence-based item.
                            questionScore.Total += questionScore.Items[i].Total;
                        }
                        if (resultItem.Integrity != null)
                        {
                            questionScore.Items[i].Integrity
                                = (float)resultItem.Integrity;
                            questionScore.Integrity
                                += questionScore.Items[i].Integrity;
                            integrityCount++;
                        }
                        if (resultItem.Pronunciation != null)
                        {
                            questionScore.Items[i].Pronunciation
                                = (float)resultItem.Pronunciation;
                            questionScore.Pronunciation
                                += questionScore.Items[i].Pronunciation;
                            pronunciationCount++;
                        }
                        if (resultItem.Fluency != null)
                        {
                            questionScore.Items[i].Fluency
                                = (float)resultItem.Fluency;
                            questionScore.Fluency
                                += questionScore.Items[i].Fluency;
                            fluencyCount++;
                        }
                        if (resultItem.ScoreResultItemDetailList != null)
                        {
                            for (int k = 0; k < resultItem.ScoreResultItemDetailList.Count; k++)
                            {
                                ItemDetailScore itemDetailScore = new ItemDetailScore();

                                itemDetailScore.Text = resultItem.ScoreResultItemDetailList[k].Text;
                                if (resultItem.ScoreResultItemDetailList[k].Score != null)
                                {
                                    itemDetailScore.Score = (float)resultItem.ScoreResultItemDetailList[k].Score;
                                }

                                questionScore.Items[i].Details.Add(itemDetailScore);
                            }
                        }
                    }
                    else
                    {
                        questionScore.Items[i].ErrorInfo
                            = resultItem.ErrorInfo;
                        questionScore.Items[i].HasScore = false;
                    }
                }
                else
                {
                    questionScore.Items[i].ErrorInfo
                        = "未评分";
                    questionScore.Items[i].HasScore = false;
                }
            }

            // Base training rounds its dimension means to whole numbers. Under round-half-to-even,
            // 82.5 becomes 82 and 83.5 becomes 84.
            if (integrityCount > 0)
            {
                questionScore.Integrity
                    = (float)Math.Round(questionScore.Integrity
                    / integrityCount, 0);
            }
            if (pronunciationCount > 0)
            {
                questionScore.Pronunciation
                    = (float)Math.Round(questionScore.Pronunciation
                    / pronunciationCount, 0);
            }
            if (fluencyCount > 0)
            {
                questionScore.Fluency
                    = (float)Math.Round(questionScore.Fluency
                    / fluencyCount, 0);
            }

            // The question total is the mean over all items, scored or not. Items of 80, 90 and 75
            // give 245 / 3 = 81.67, which rounds to 82.
            questionScore.Total = (float)
                Math.Round(questionScore.Total / questionScore.Items.Count, 0);

            saveScoreResult();
        }

        /// <summary>
        /// Opens a new message connection and prepares the check request. The request is sent once
        /// the connection reports success, and nothing happens when ListScoreParameter is null.
        /// </summary>
        private void getScore()
        {
            if (listScoreParameter != null)
            {
                // Each call makes a new client, so a reconnection after a close also goes back to
                // the check request instead of the score query.
                messageClient = new SocketClient(CommonService.FileUploadIp, CommonService.FileUploadPort, StatusEnum.MESSAGE);

                // Identifies the caller to the server as the system code and the student account
                // name, joined by an underscore.
                string extraMessage = CommonService.SystemCode + "_" + CommonService.Student.Accountname.ToString();
                string theRecordingFileNames = string.Empty;

                // Only recordings still in Upload status are named. Those already marked Scoring,
                // Show or Error are left out of a repeated check.
                foreach (ScoreParameter parameter in listScoreParameter)
                {
                    if (parameter.Status.Equals(ScoreStatus.Upload))
                    {
                        theRecordingFileNames += parameter.RecordingFileName + "&";
                    }
                }

                // The trailing '&' is removed, so the recordings r1 and r2 give r1&r2. With none
                // in Upload status the name part stays empty.
                if (theRecordingFileNames.EndsWith("&"))
                {
                    theRecordingFileNames = theRecordingFileNames.Substring(0, theRecordingFileNames.Length - 1);
                }

                // The name list and the caller identity are joined by '★' and passed to GetRaw
                // together with the client's own separator.
                message = ProAnalysier.GetRaw("^CheckCompleteAudio",
                                                theRecordingFileNames + "★" + extraMessage,
                                                messageClient.splitStr);

                // Removing before adding keeps each handler attached to this client exactly once,
                // even if the same client is wired twice.
                messageClient.onTransferResult -= new SocketPackage.Delegate.SocketDelegate.TransferResult(socketClient_onTransferResult);
                messageClient.onReceived -= new SocketPackage.Delegate.SocketDelegate.ReceivedDelegate(socketClient_onReceived);
                messageClient.onTransferResult += new SocketPackage.Delegate.SocketDelegate.TransferResult(socketClient_onTransferResult);
                messageClient.onReceived += new SocketPackage.Delegate.SocketDelegate.ReceivedDelegate(socketClient_onReceived);

                // Connect runs on a background thread, so the UI stays responsive and the thread
                // does not keep the process alive on exit.
                Thread thread = new Thread(new ThreadStart(messageClient.Connect));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Reacts to connection events. Success sends the current request, failure marks every
        /// recording as failed, and a close before completion reconnects through getScore.
        /// </summary>
        private void socketClient_onTransferResult(TransferResultEnum transferResult, string recordingFileName)
        {
            MethodInvoker method = null;
            switch (transferResult)
            {
                case TransferResultEnum.CONNECTED_SUCCESS:
                    ErrorLog.LogInfo("连接成功，开始传输。");

                    // The request is sent only when the success event names no file, that is, when
                    // the connection itself has opened.
                    if (string.IsNullOrEmpty(recordingFileName))
                    {
                        sendMessage();
                    }
                    break;

                case TransferResultEnum.CONNECTED_FAILURE:
                    ErrorLog.LogInfo("连接服务器失败。");

                    // Runs on the UI thread, because it shows a message box and changes the
                    // statuses that the bars display.
                    method = new MethodInvoker(() =>
                    {
                        getScoreComplete = true;

                        if (MessageBox.Show("服务器连接异常，获取评分失败。", "提示：", MessageBoxButtons.OK,
                            MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Marking every recording Error leaves nothing pending, so the Refresh
                            // below goes straight on to reading and saving whatever results exist.
                            foreach (ScoreParameter para in listScoreParameter)
                            {
                                para.Status = ScoreStatus.Error;
                            }

                            // Called on the UI thread here, where Control.Invoke inside Refresh
                            // runs its delegates directly.
                            Refresh();
                        }
                    });
                    Invoke(method);
                    break;

                case TransferResultEnum.TRANSFER_FILE_COMPLETE:
                case TransferResultEnum.SEND_MESSAGE_SUCCESS:
                case TransferResultEnum.TRANSFER_FILE_ITEM_COMPLETE:
                    break;

                case TransferResultEnum.CONNECTED_CLOSED:
                    // getScoreComplete stops a reconnection loop once scoring has finished, failed
                    // or been skipped. Until then, each close starts a fresh connection and check
                    // request.
                    if (!getScoreComplete)
                    {
                        ErrorLog.LogInfo("已关闭连接，但分数未获取完成，继续获取。");

                        getScore();
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends the current request, either the check or the score query. It does nothing until a
        /// client exists, a request has been built and the client's Client is set.
        /// </summary>
        private void sendMessage()
        {
            if (messageClient != null && !string.IsNullOrEmpty(message) && messageClient.Client != null)
            {
                messageClient.Send(message);
            }
        }

        /// <summary>
        /// Handles the two server replies. Score lists go to Refresh, and the list of recordings
        /// still being scored moves the control into the polling phase.
        /// </summary>
        private void socketClient_onReceived(ProtocolServerPackage package)
        {
            // After a skip, Reset or disposal, replies are dropped so that no view opens twice and
            // no disposed control is touched.
            if (noWait) return;

            switch (package.Head)
            {
                case "^ReturnScore":
                    string returnBody = package.Body;

                    if (!string.IsNullOrEmpty(returnBody))
                    {
                        // The list is replaced only when the body contains a line break. A body
                        // without one leaves the earlier list as it was, and Refresh still runs.
                        if (returnBody.IndexOf("\r\n") != -1)
                        {
                            ScoreResultItem item = null;
                            scoreResult.ScoreResultItemList.Clear();
                            // Each non-empty line is parsed into one ScoreResultItem by
                            // LoadContent.
                            string[] theList = returnBody.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var text in theList)
                            {
                                item = new ScoreResultItem();
                                item.LoadContent(text);
                                scoreResult.ScoreResultItemList.Add(item);
                            }
                        }
                    }
                    Refresh();
                    break;

                case "^ReturnNotCompleteAudio":
                    string returnBodyNot = package.Body;
                    
                    if (!string.IsNullOrEmpty(returnBodyNot))
                    {
                        // The body lists file names separated by '&'. A parameter counts as a
                        // match when its own name ends with a listed name, so the server may send
                        // shorter names.
                        string[] bodyArray = returnBodyNot.Split(new char[] { '&' });

                        foreach (string fileName in bodyArray)
                        {
                            foreach (ScoreParameter para in listScoreParameter)
                            {
                                if (para.RecordingFileName.EndsWith(fileName))
                                {
                                    para.Status = ScoreStatus.Scoring;
                                }
                            }
                        }
                    }

                    // From now on every send is a score query, identified by the same system code
                    // and account pair as the check request.
                    message = ProAnalysier.GetRaw("^GetScore",
                                    CommonService.SystemCode + "_" + CommonService.Student.Accountname.ToString(),
                                    messageClient.splitStr);
                    // The bars are built only once the check reply arrives, so they already show
                    // which recordings are still being scored.
                    InitUI();


                    // The first poll goes out 3000 ms after this reply; later ones are restarted
                    // from Refresh.
                    if (getScoreTimer != null)
                    {
                        getScoreTimer.Start();
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the latest score list to the statuses, redraws every bar, and then either
        /// finishes or schedules the next poll. Any status other than Show or Error counts as
        /// pending.
        /// </summary>
        private void Refresh()
        {
            // A recording with a result becomes Show when it has no error text and Error
            // otherwise. Recordings without a result keep their status.
            foreach (ScoreResultItem resultItem in scoreResult.ScoreResultItemList)
            {
                foreach (ScoreParameter para in listScoreParameter)
                {
                    if (para.RecordingFileName.Equals(resultItem.RecordingFileName))
                    {
                        if (string.IsNullOrEmpty(resultItem.ErrorInfo))
                        {
                            para.Status = ScoreStatus.Show;
                        }
                        else
                        {
                            para.Status = ScoreStatus.Error;
                        }
                    }
                }
            }

            MethodInvoker method;
            MethodInvoker restartMethod = null;
            // Every control in the panel is cast to UploadControlBar, because InitUI puts nothing
            // else there. Each bar re-reads its parameter on the UI thread.
            foreach (Control c in pl_container.Controls)
            {
                method = null;

                UploadControlBar ucb = (UploadControlBar)c;

                if (method == null)
                {
                    method = new MethodInvoker(() =>
                    {
                        ucb.InitUI();
                    });
                }

                Invoke(method);
            }

            // Upload and Scoring both count as pending. Statuses of Show, Error and Scoring give a
            // count of 1, so polling continues.
            int pendingCount = 0;
            foreach (ScoreParameter para in listScoreParameter)
            {
                if (!para.Status.Equals(ScoreStatus.Show) && !para.Status.Equals(ScoreStatus.Error))
                {
                    pendingCount++;
                }
            }
            // Once nothing is pending, the flag stops reconnection on close, and the results are
            // read, saved and shown.
            if (pendingCount.Equals(0))
            {
                getScoreComplete = true;
                readScoreResult();
            }
            else
            {
                if (restartMethod == null)
                {
                    // The interval is set again before restarting, so the next poll comes 3000 ms
                    // later.
                    restartMethod = new MethodInvoker(() =>
                        {
                            getScoreTimer.Interval = 3000;
                            getScoreTimer.Start();
                        });
                }
                Invoke(restartMethod);
            }
        }

        /// <summary>
        /// Stops waiting and opens the score view straight away, without reading or saving any
        /// results.
        /// </summary>
        private void btn_skip_Click(object sender, EventArgs e)
        {
            // The flag drops late replies, the timer stops polling, and getScoreComplete stops a
            // closing connection from reconnecting.
            noWait = true;
            getScoreTimer.Stop();
            getScoreComplete = true;

            // Base training shows the raw score list gathered so far, while the other two views
            // show their score objects as they currently stand.
            if (this.ExamType == ExamType.BaseTrain)
            {
                showQuestionScoreResultInner(scoreResult);
                return;
            }
            else if (this.ExamType == ExamType.SpecialTrain)
            {
                showQuestionScoreResultForm();
                return;
            }
            else if (this.ExamType == ExamType.MockExam)
            {
                showPaperScoreResultForm();
            }
        }

        /// <summary>
        /// Ends a round. Replies are ignored, the timer is disposed, and the parameters and results
        /// are cleared; Start creates a new timer.
        /// </summary>
        public void Reset()
        {
            noWait = true;

            if (getScoreTimer != null)
            {
                this.getScoreTimer.Stop();
                this.getScoreTimer.Dispose();
                this.getScoreTimer = null;
            }
            // A new ListScoreParameter must be set before the next Start, or getScore sends
            // nothing.
            this.listScoreParameter = null;

            this.scoreResult = new ScoreResult();
        }

        /// <summary>
        /// Begins a round. ExamType, ListScoreParameter and the matching score objects (PaperScore
        /// with Training, or QuestionScore with AnswerList for base training) must be set before
        /// this call.
        /// </summary>
        public void Start()
        {
            // The previous proxies are disposed and fresh ones receive the three completion
            // handlers, so this round's saves report to new objects.
            if(questionManageService != null)
            {
                questionManageService.Dispose();
            }
            if(systemManageService != null)
            {
                systemManageService.Dispose();
            }
            this.questionManageService = CommonService.GetQuestionManageService();
            this.systemManageService = CommonService.GetSystemManageService();

            systemManageService.Student_AddLogCompleted += new Student_AddLogCompletedEventHandler(uc_uploadWait_Student_AddLogCompleted);
            questionManageService.Training_SaveResultCompleted += new Training_SaveResultCompletedEventHandler(uc_uploadWait_Training_SaveResultCompleted);
            questionManageService.BatchAddMsTrainingScoreCompleted += new BatchAddMsTrainingScoreCompletedEventHandler(batchAddMsTrainingScoreCompleted);

            this.scoreResult = new ScoreResult();
            // A Reset before this left replies ignored and the poll timer gone; a new round waits
            // for replies again and polls with a new timer.
            noWait = false;
            getScoreComplete = false;
            // After Reset the timer is null and is created here with a 3000 ms interval. On the
            // first round the timer from OnLoad is reused.
            if (getScoreTimer == null)
            {
                this.getScoreTimer = new System.Timers.Timer(3000);
                this.getScoreTimer.Elapsed += new System.Timers.ElapsedEventHandler(getScoreTimer_Tick);
            }
            // Opens the connection and sends the check request; the bars appear and polling starts
            // only after the server answers.
            getScore();

            // The end log is written as the round starts, and only for mock exams.
            saveExamFinishedLog();
        }
    }
}
