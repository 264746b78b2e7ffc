/*
 * Hosts one set of content panels in the window body and swaps between them: the grade index, the
 * training views, the mock exam pages, the score pages and the personal info page. Most panels are
 * created on first use, added through AddControl, and then reused and reloaded; lastControl tracks
 * the panel treated as current, and most navigation methods hide it before pointing it at the next
 * one. Panels that load asynchronously raise OnLoadComplete, which reveals lastControl, hides the
 * loading overlay and unlocks the menu bar, so each menu or section choice first locks the menu
 * and shows the overlay. Section and paper choices are stored in fields and read later by the
 * parameterless ShowSubContent. A timer sends a heartbeat every ten seconds, and on load the
 * upload server address and system code are fetched from the system management service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using MockExamClient.QuestionTemplate.Template;
using ScoreLibrary;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.Modules.Dialog;
using MockExamClient.Modules.Score;
using MockExamClient.MSQBService;
using MockExamClient.QuestionManageService;
using MockExamClient.SystemManageService;
using TrainingScore = MockExamClient.Modules.Components.TrainingScore;

namespace MockExamClient
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public class MainForm : FrameWindow
    {
        /// <summary>
        /// Loading overlay, created on the first showLoading call and kept for the life of the
        /// window.
        /// </summary>
        LoadWaiting loadWaiting;
        ContentIndex contentIndex;
        DeviceTest deviceTest;
        BasicTrain basicTrain;
        IpaTrain ipaTrain;
        SpecialTrain specialTrain;
        MockExamWaiting mockExamWaiting;
        MockExam mockExam;
        TrainingScore trainingScore;
        ExamScore examScore;
        HistoryScore historyScore;
        PersonInfo personInfo;
        /// <summary>
        /// Panel that navigation treats as current: content_OnLoadComplete makes it visible,
        /// clearLastInfo hides it, and GoBack branches on its runtime type. It is null until the
        /// first menu choice or device test, and ShowSubContent, ShowUploadWaiting and
        /// ShowTrainingScore use it without a null check, so one of those navigations must come
        /// first.
        /// </summary>
        UserControl lastControl;

        /// <summary>
        /// Written by the four-argument ShowSubContent and read by the parameterless overload to
        /// build or reload a training panel. They start empty, and Enum.Parse throws on an empty
        /// type code, so the parameterless overload must not run before a section has been chosen.
        /// </summary>
        string currentSectionId = "";
        string currentSectionTitle = "";
        string currentSectionCode = "";
        string currentTypeCode = "";

        /// <summary>
        /// Set only when the paper selection dialog reports a choice, then read by
        /// ShowMockExamWaiting to load the paper and show its title.
        /// </summary>
        string currentPaperId = "";
        string currentPaperTitle = "";

        /// <summary>
        /// 心跳定时器
        /// </summary>
        Timer heartbeatTimer;
        IContainer components;
        /// <summary>
        /// 构造函数
        /// </summary>
        public MainForm()
        {
            //子窗口淡入淡出效果
            isChildWindowFade = true;

            InitializeComponent();
            // Caps the window at the primary screen's working area, so it cannot be sized over the
            // taskbar.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
        }

        /// <summary>
        /// 重载父类的OnLoad方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base OnLoad runs first, so base Load handling finishes before the heartbeat
            // starts and before the service calls below.
            base.OnLoad(e);

            //启动心跳计时器
            heartbeatTimer = new Timer();
            // The interval is in milliseconds: 10 * 1000 = 10000, so a heartbeat goes out every 10
            // seconds. A Windows Forms Timer raises Tick on the UI thread, so each heartbeat call
            // runs on that thread.
            heartbeatTimer.Interval = 10 * 1000;
            heartbeatTimer.Tick += new EventHandler(Heartbeat);
            heartbeatTimer.Enabled = true;
            //初始化录音文件上传服务器的Ip和端口
            GetEnableConn();
            //初始化合作商code
            GetSystemCode();
        }

        /// <summary>
        /// Stops the running activity of the panel on screen, then hides lastControl. The else-if
        /// chain calls StopAction on the first visible panel in its fixed order only. The
        /// visibility checks must run before lastControl is hidden, or the current panel would no
        /// longer count as visible and its StopAction would be skipped. Panels outside the chain,
        /// such as the index, mock exam and personal info, are only hidden.
        /// </summary>
        private void clearLastInfo()
        {
            if (basicTrain != null && basicTrain.Visible)
            {
                basicTrain.StopAction();
            }
            else if (ipaTrain != null && ipaTrain.Visible)
            {
                ipaTrain.StopAction();
            }
            else if (specialTrain != null && specialTrain.Visible)
            {
                specialTrain.StopAction();
            }
            else if (deviceTest != null && deviceTest.Visible)
            {
                deviceTest.StopAction();
            }
            else if (examScore != null && examScore.Visible)
            {
                examScore.StopAction();
            }
            else if (trainingScore != null && trainingScore.Visible)
            {
                trainingScore.StopAction();
            }
            else if (historyScore != null && historyScore.Visible)
            {
                historyScore.StopAction();
            }
            if (lastControl != null)
            {
                lastControl.Visible = false;
            }
        }

        /// <summary>
        /// 显示菜单栏对应的内容
        /// </summary>
        /// <param name="menuName"></param>
        public override void ShowMenuContent(string menuName)
        {
            // Locks the menu before anything else, so a second click cannot start another load
            // while this one is pending; content_OnLoadComplete unlocks it.
            SetMenuBarLock(true);
            clearLastInfo();
            showLoading(true);
            switch (menuName)
            {
                case "pb_gradeAll":
                case "pb_grade7":
                case "pb_grade8":
                case "pb_grade9":
                    if (contentIndex == null)
                    {
                        contentIndex = new ContentIndex();
                        contentIndex.Visible = false;
                        contentIndex.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(contentIndex);
                    }
                    // Builds the grade id from the button name: "pb_grade7" gives "g", upper-cased
                    // to "G", plus "rade7", which makes "Grade7". "pb_gradeAll" becomes
                    // "GradeAll".
                    string gradeId = menuName.Substring(3, 1).ToUpper() + menuName.Substring(4);
                    contentIndex.LoadContent(gradeId);
                    // If a training panel was current, it switches to the new grade and stays
                    // lastControl. clearLastInfo has already hidden it, so when the index raises
                    // OnLoadComplete, content_OnLoadComplete shows the training panel again rather
                    // than the index.
                    if (lastControl != null && lastControl is BasicTrain)
                    {
                        basicTrain.ChangeContent(gradeId);
                    }
                    else if (lastControl != null && lastControl is IpaTrain)
                    {
                        ipaTrain.ChangeContent(gradeId);
                    }
                    else if (lastControl != null && lastControl is SpecialTrain)
                    {
                        specialTrain.ChangeContent(gradeId);
                    }
                    else
                    {
                        // Otherwise the grade index becomes the panel revealed once loading
                        // completes.
                        lastControl = contentIndex;
                    }
                    break;
                // The history score panel is reloaded on every selection, not only when it is
                // first created.
                case "pb_history_score":
                    if (historyScore == null)
                    {
                        historyScore = new HistoryScore();
                        historyScore.Visible = false;
                        historyScore.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(historyScore);
                    }
                    lastControl = historyScore;
                    historyScore.LoadContent();
                    break;
                case "pb_personal_center":
                    if (personInfo == null)
                    {
                        personInfo = new PersonInfo();
                        personInfo.Visible = false;
                        personInfo.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(personInfo);
                    }
                    lastControl = personInfo;
                    personInfo.LoadContent();
                    break;
            }
        }

        /// <summary>
        /// Shared OnLoadComplete handler for every panel that subscribes to it. When loadFinished
        /// is false, WindowFadeEffect runs before the panel is shown. It then reverses the setup
        /// done by ShowMenuContent and ShowSubContent: lastControl is shown, the overlay is hidden
        /// and the menu is unlocked.
        /// </summary>
        private void content_OnLoadComplete()
        {
            if (!loadFinished)
            {
                WindowFadeEffect();
            }

            lastControl.Visible = true;

            showLoading(false);
            SetMenuBarLock(false);
        }

        /// <summary>
        /// 显示等待界面
        /// </summary>
        /// <param name="flag"></param>
        public void showLoading(bool flag)
        {
            // The overlay is created lazily, so callers can toggle it without checking whether it
            // exists.
            if (loadWaiting == null)
            {
                loadWaiting = new LoadWaiting();
                AddControl(loadWaiting);
            }

            loadWaiting.Visible = flag;

            // Repositions after the toggle: a visible overlay is centred, and a hidden one lets
            // the chain fall through to the visible content panel.
            ResetContentPosition();
        }

        /// <summary>
        /// 调整各个界面相对于窗体的位置
        /// </summary>
        public override void ResetContentPosition()
        {
            // Only the first visible entry in this else-if order is laid out, and the overlay
            // takes precedence. Centring example: with a body of 965x600 and a 200x100 overlay,
            // the location is ((965-200)/2, (600-100)/2) = (382, 250), using integer division.
            if (loadWaiting != null && loadWaiting.Visible)
            {
                loadWaiting.Location = new Point((BodySize.Width - loadWaiting.Width) / 2, (BodySize.Height - loadWaiting.Height) / 2);
            }
            else if (contentIndex != null && contentIndex.Visible)
            {
                contentIndex.ResetContentPosition();
            }
            else if (deviceTest != null && deviceTest.Visible)
            {
                deviceTest.Dock = DockStyle.Fill;
            }
            else if (ipaTrain != null && ipaTrain.Visible)
            {
                ipaTrain.Dock = DockStyle.Fill;
            }
            else if (basicTrain != null && basicTrain.Visible)
            {
                basicTrain.Dock = DockStyle.Fill;
            }
            else if (specialTrain != null && specialTrain.Visible)
            {
                specialTrain.Dock = DockStyle.Fill;
            }
            else if (mockExamWaiting != null && mockExamWaiting.Visible)
            {
                mockExamWaiting.Dock = DockStyle.Fill;
            }
            else if (mockExam != null && mockExam.Visible)
            {
                mockExam.Dock = DockStyle.Fill;
            }
            else if (trainingScore != null && trainingScore.Visible)
            {
                trainingScore.Dock = DockStyle.Fill;
            }
            else if (examScore != null && examScore.Visible)
            {
                examScore.Dock = DockStyle.Fill;
            }
            else if (historyScore != null && historyScore.Visible)
            {
                historyScore.Dock = DockStyle.Fill;
            }
            else if (personInfo != null && personInfo.Visible)
            {
                // The personal info panel is centred at its own size instead of docked to fill the
                // body.
                personInfo.Location = new Point((BodySize.Width - personInfo.Width) / 2, (BodySize.Height - personInfo.Height) / 2);
            }
        }

        /// <summary>
        /// 重绘当前显示的窗体
        /// </summary>
        public override void Redraw()
        {
            // Only the two score panels have a repaint step here; with any other panel on screen
            // this does nothing.
            if (examScore != null && examScore.Visible)
            {
                examScore.Redraw();
            }
            else if (trainingScore != null && trainingScore.Visible)
            {
                trainingScore.Redraw();
            }
        }

        /// <summary>
        /// 显示设备检测页面
        /// </summary>
        private void showDeviceTest()
        {
            // The device test panel is not hidden on creation and subscribes to no OnLoadComplete,
            // so it appears at once without the loading overlay or menu lock.
            if (deviceTest == null)
            {
                deviceTest = new DeviceTest();
                AddControl(deviceTest);
            }
            else
            {
                deviceTest.Visible = true;
            }
            if (lastControl != null)
            {
                lastControl.Visible = false;
            }
            lastControl = deviceTest;
        }

        /// <summary>
        /// 显示小节内容
        /// </summary>
        /// <param name="sectionId"></param>
        /// <param name="sectionTitle"></param>
        /// <param name="sectionCode"></param>
        /// <param name="typeCode"></param>
        public void ShowSubContent(string sectionId, string sectionTitle, string sectionCode, string typeCode)
        {
            // Stored before branching, because both the selection callback and the parameterless
            // overload read these fields instead of the arguments.
            currentSectionId = sectionId;
            currentSectionTitle = sectionTitle;
            currentSectionCode = sectionCode;
            currentTypeCode = typeCode;

            // Exam-paper types first need a paper chosen in a modal mask dialog; other types go
            // straight to the device-test check.
            if (currentTypeCode == TypeCodes.HistoryRealPaper.ToString() || currentTypeCode == TypeCodes.MockPaper.ToString())
            {
                SelectPaper selectPaper = new SelectPaper(sectionId);
                ShowMaskDialog(selectPaper, "选择试卷", true);

                // The handler is attached to a new SelectPaper on each call, so handlers do not
                // pile up. The method returns at once, and navigation continues only when a paper
                // is selected.
                selectPaper.OnSelected += delegate(object result)
                {
                    // The result is expected to be a string array holding the paper id at index 0
                    // and the title at index 1.
                    string[] paperInfo = (string[])result;
                    currentPaperId = paperInfo[0];
                    currentPaperTitle = paperInfo[1];

                    // The dialog is closed before navigating, so the next page is not left under
                    // the mask.
                    maskDialog_OnDialogClose();
                    // Until CommonService.IsPassed is true, the device test is shown instead. The
                    // chosen section and paper stay in the fields for a later call.
                    if (!CommonService.IsPassed)
                    {
                        showDeviceTest();
                        return;
                    }

                    ShowSubContent();
                };
            }
            else
            {
                if (!CommonService.IsPassed)
                {
                    showDeviceTest();
                    return;
                }

                ShowSubContent();
            }
        }

        /// <summary>
        /// 显示相关功能
        /// </summary>
        public void ShowSubContent()
        {
            // Hides the current panel first, so this method requires lastControl to be non-null.
            lastControl.Visible = false;
            SetMenuBarLock(true);
            showLoading(true);

            // Converts the stored code back to a TypeCodes name; Enum.Parse throws
            // ArgumentException if the string matches no member.
            TypeCodes typeCode = (TypeCodes)Enum.Parse(typeof(TypeCodes), currentTypeCode);
            switch (typeCode)
            {
                case TypeCodes.Ipa:
                case TypeCodes.PronunciationTest:
                case TypeCodes.WordTraining:
                case TypeCodes.PhraseTraining:
                case TypeCodes.SentenceTraining:
                case TypeCodes.FunTongueTwister:
                    // The first use passes the section through the constructor; later uses call
                    // LoadContent on the same instance. Either way the panel stays hidden until
                    // its OnLoadComplete reaches content_OnLoadComplete.
                    if (ipaTrain == null)
                    {
                        ipaTrain = new IpaTrain(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                        ipaTrain.Visible = false;
                        ipaTrain.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(ipaTrain);
                    }
                    else
                    {
                        ipaTrain.LoadContent(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                    }
                    lastControl = ipaTrain;
                    break;
                case TypeCodes.HighFrequencySentence:
                case TypeCodes.Joke:
                case TypeCodes.Story:
                case TypeCodes.Biography:
                case TypeCodes.Lecture:
                    if (basicTrain == null)
                    {
                        basicTrain = new BasicTrain(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                        basicTrain.Visible = false;
                        basicTrain.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(basicTrain);
                    }
                    else
                    {
                        basicTrain.LoadContent(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                    }
                    lastControl = basicTrain;
                    break;

                // These picture and listening types share the same BasicTrain instance as the
                // group above, so switching between them reloads one panel.
                case TypeCodes.FigureReadingTheWord:
                case TypeCodes.FigureTellTheSentence:
                case TypeCodes.ASentenceHearingTheWord:
                case TypeCodes.ASentenceHearingTheSentence:
                    if (basicTrain == null)
                    {
                        basicTrain = new BasicTrain(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                        basicTrain.Visible = false;
                        basicTrain.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(basicTrain);
                    }
                    else
                    {
                        basicTrain.LoadContent(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                    }
                    lastControl = basicTrain;
                    break;
                case TypeCodes.SentenceImitation:
                case TypeCodes.SentenceRepeat:
                case TypeCodes.ParagraphReading:
                case TypeCodes.CommunicativeUse:
                case TypeCodes.OralComposition:
                    if (specialTrain == null)
                    {
                        specialTrain = new SpecialTrain(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                        specialTrain.Visible = false;
                        specialTrain.OnLoadComplete += new LoadComplete(content_OnLoadComplete);
                        AddControl(specialTrain);
                    }
                    else
                    {
                        specialTrain.LoadContent(currentSectionId, currentSectionTitle, currentSectionCode, currentTypeCode);
                    }
                    lastControl = specialTrain;
                    break;
                // No OnLoadComplete handler is attached for the exam waiting page here, so the
                // lock and overlay set above are released directly before it is shown.
                case TypeCodes.HistoryRealPaper:
                case TypeCodes.MockPaper:
                    SetMenuBarLock(false);
                    showLoading(false);
                    ShowMockExamWaiting();
                    break;
            }
        }

        /// <summary>
        /// Does not hide lastControl itself; in the exam path, ShowSubContent has already hidden
        /// it. The page loads the paper stored by the selection dialog.
        /// </summary>
        public void ShowMockExamWaiting()
        {
            if (mockExamWaiting == null)
            {
                mockExamWaiting = new MockExamWaiting();
                AddControl(mockExamWaiting);
            }
            else
            {
                mockExamWaiting.Visible = true;
            }
            mockExamWaiting.LoadPaper(currentPaperId);
            ShowPaperTitle(currentPaperTitle);
            lastControl = mockExamWaiting;
        }

        /// <summary>
        /// Builds the exam panel on first use or reloads it with the new paper and training, then
        /// hides the waiting page directly. This requires ShowMockExamWaiting to have run first.
        /// </summary>
        public void ShowMockExam(MsPaper paper, Training training)
        {
            if (mockExam == null)
            {
                mockExam = new MockExam(paper, training);
                AddControl(mockExam);
            }
            else
            {
                mockExam.LoadContent(paper, training);
                mockExam.Visible = true;
            }
            ShowPaperTitle(paper.Name);

            mockExamWaiting.Visible = false;
            lastControl = mockExam;
        }

        /// <summary>
        /// 显示上传等待界面
        /// </summary>
        /// <param name="examType"></param>
        /// <param name="listScoreParameter"></param>
        /// <param name="questionScore"></param>
        public void ShowUploadWaiting(ExamType examType, List<ScoreParameter> listScoreParameter, QuestionScore questionScore)
        {
            // A new UploadWaiting is built for each upload. Its properties are set before
            // ShowMaskDialog, and Start is called last, so the upload sees the full input.
            UploadWaiting uploadWaiting = new UploadWaiting();
            uploadWaiting.ExamType = examType;
            uploadWaiting.ListScoreParameter = listScoreParameter;
            uploadWaiting.QuestionScore = questionScore;
            // An answer list is added only when the current panel is BasicTrain; other training
            // panels send just the score data.
            if (lastControl is BasicTrain)
            {
                uploadWaiting.AnswerList = basicTrain.GetAnswerList();
            }
            ShowMaskDialog(uploadWaiting, "", false);
            uploadWaiting.Start();
        }

        /// <summary>
        /// Exam version of the upload: it carries the whole paper score and training, and after
        /// starting it hides the current panel, which is normally the exam page.
        /// </summary>
        public void ShowUploadWaiting(ExamType examType, List<ScoreParameter> listScoreParameter, PaperScore paperScore, Training training)
        {
            UploadWaiting uploadWaiting = new UploadWaiting();
            uploadWaiting.Training = training;
            uploadWaiting.ExamType = examType;
            uploadWaiting.ListScoreParameter = listScoreParameter;
            uploadWaiting.PaperScore = paperScore;

            ShowMaskDialog(uploadWaiting, "", false);
            uploadWaiting.Start();

            lastControl.Visible = false;
        }

        /// <summary>
        /// 显示训练成绩
        /// </summary>
        /// <param name="questionScore"></param>
        public void ShowTrainingScore(QuestionScore questionScore)
        {
            // Closes the upload mask dialog before the score page replaces the current panel.
            maskDialog_OnDialogClose();
            if (trainingScore == null)
            {
                trainingScore = new TrainingScore();
                AddControl(trainingScore);
            }
            else
            {
                trainingScore.Visible = true;
            }
            trainingScore.ShowScore(questionScore);
            lastControl.Visible = false;
            lastControl = trainingScore;
        }

        /// <summary>
        /// Only switches visibility and does no reload, so trainingScore must already exist from an
        /// earlier ShowTrainingScore.
        /// </summary>
        public void ShowSpecialTrainingScore()
        {
            trainingScore.Visible = true;
            lastControl.Visible = false;
            lastControl = trainingScore;
        }

        public void HideSpecialTrainingScore()
        {
            // Runs while trainingScore is still visible, so clearLastInfo stops its activity
            // before it is hidden.
            clearLastInfo();
            specialTrain.Visible = true;
            lastControl = specialTrain;
            trainingScore.Visible = false;
        }

        /// <summary>
        /// 显示考试成绩
        /// </summary>
        /// <param name="paperScore"></param>
        public void ShowExamScore(PaperScore paperScore)
        {
            // Closes the upload dialog. ShowMenuTitle is called here, in HideExamScore and in the
            // MockExam branch of GoBack, the places where the exam pages are left.
            maskDialog_OnDialogClose();
            if (examScore == null)
            {
                examScore = new ExamScore();
                AddControl(examScore);
            }
            else
            {
                examScore.Visible = true;
            }
            ShowMenuTitle();
            examScore.ShowScore(paperScore);
            // Hides the exam page directly instead of lastControl, so this requires ShowMockExam
            // to have created it.
            mockExam.Visible = false;
            lastControl = examScore;
        }

        /// <summary>
        /// Returns from the exam score to the grade index, which must already exist from a grade
        /// menu choice.
        /// </summary>
        public void HideExamScore()
        {
            clearLastInfo();
            ShowMenuTitle();
            contentIndex.Visible = true;
            lastControl = contentIndex;
            examScore.Visible = false;
        }

        /// <summary>
        /// 显示弹出窗体
        /// </summary>
        /// <param name="scoreResult"></param>
        public void ShowInnerScore(ScoreResult scoreResult)
        {
            // Closes the upload dialog and passes the result to whichever of the two training
            // panels is visible; if neither is visible, the result is dropped.
            maskDialog_OnDialogClose();
            if (basicTrain != null && basicTrain.Visible)
            {
                basicTrain.ShowScore(scoreResult);
            }
            else if (ipaTrain != null && ipaTrain.Visible)
            {
                ipaTrain.ShowScore(scoreResult);
            }
        }

        /// <summary>
        /// clearLastInfo stops and hides the current panel first, then the matching branch shows
        /// the parent page. A training score returns to specialTrain, and every other branch
        /// returns to contentIndex. For a type with no branch, only the hiding applies.
        /// </summary>
        public void GoBack()
        {
            clearLastInfo();
            if (lastControl is DeviceTest)
            {
                contentIndex.Visible = true;
                deviceTest.Visible = false;
                lastControl = contentIndex;
            }
            else if (lastControl is BasicTrain)
            {
                contentIndex.Visible = true;
                basicTrain.Visible = false;
                lastControl = contentIndex;
            }
            else if (lastControl is IpaTrain)
            {
                contentIndex.Visible = true;
                ipaTrain.Visible = false;
                lastControl = contentIndex;
            }
            else if (lastControl is SpecialTrain)
            {
                contentIndex.Visible = true;
                specialTrain.Visible = false;
                lastControl = contentIndex;
            }
            else if (lastControl is TrainingScore)
            {
                specialTrain.Visible = true;
                trainingScore.Visible = false;
                lastControl = specialTrain;
            }
            else if (lastControl is ExamScore)
            {
                contentIndex.Visible = true;
                examScore.Visible = false;
                lastControl = contentIndex;
            }
            else if (lastControl is MockExam)
            {
                ShowMenuTitle();
                contentIndex.Visible = true;
                mockExam.Visible = false;
                lastControl = contentIndex;
            }
        }
        /// <summary>
        /// 获取合作商code
        /// </summary>
        private void GetSystemCode()
        {
            try
            {                
                // Passes the value from StringUtil.AutoEncrypt to the service. Any exception is
                // swallowed, which leaves CommonService.SystemCode as it was.
                CommonService.SystemCode = CommonService.GetSystemManageService().GetSystemCode(QuestionData.Common.StringUtil.AutoEncrypt());
            }
            catch { }
        }
        /// <summary>
        /// 设置录音文件上传服务器的Ip和端口
        /// </summary>
        private void GetEnableConn()
        {
            //获取配置的可用服务
            try
            {
                // Only the first configured transfer server is used, and its port is converted
                // with Convert.ToInt32. Exceptions are swallowed, so a failed call keeps the
                // earlier upload settings.
                List<AudioTransfer> audioTransferList = new List<AudioTransfer>(CommonService.GetSystemManageService().GetEnableConn(QuestionData.Common.StringUtil.AutoEncrypt()));
                if (audioTransferList != null && audioTransferList.Count > 0)
                {
                    CommonService.FileUploadIp = audioTransferList[0].ServerIp;
                    CommonService.FileUploadPort = Convert.ToInt32(audioTransferList[0].Port);
                }
            }
            catch { }
        }

        private void Heartbeat(object sender, EventArgs e)
        {
            //系统心跳               
            try
            {
                // Sends the student's login token and operators_code, so CommonService.Student
                // must be set before the first tick. Exceptions are ignored, so one failed call
                // does not stop later ticks.
                CommonService.GetSystemManageService().Heartbeat(CommonService.Student.LoginToken, CommonService.Student.operators_code);
            }
            catch (Exception) { }
        }

        private void ResponseCallBack(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest httpWebRequest = asynchronousResult.AsyncState as HttpWebRequest;
                WebResponse webResponse = httpWebRequest.GetResponse();
                if (webResponse != null)
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string lst = reader.ReadToEnd();
                            lst.Equals("0");
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization, and the
            // base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enables the base fadeTimer and sets a fixed 965x640 client size. AutoScaleMode.None
        /// keeps that size from being rescaled by font or DPI settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.fadeTimer.Enabled = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new Size(965, 640);
            this.Name = "MainForm";
            this.Opacity = 1;
            this.ResumeLayout(false);
        }
    }
}
