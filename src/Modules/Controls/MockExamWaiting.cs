/*
 * Shows a waiting screen for a mock exam: the student's account, name and photo, a progress
 * message with animated dots, then a nine-second red countdown that hands over to the exam view.
 * LoadPaper drives the main path: it renews the three service proxies, shows the download message
 * with its dot animation on the 500 ms timer, and requests the paper asynchronously. When that
 * request completes, the handler stores the paper, stops the dots, plays a sound and starts the
 * one-second countdown timer. The countdown's last tick builds a Training record from the stored
 * paper and asks the parent MainForm to show the exam. A separate polling handler starts the same
 * countdown once the exam status service returns a non-empty status.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MockExamClient.Modules.Common;
using MockExamClient.MSQBService;
using MockExamClient.Modules.Components;
using MockExamClient.QuestionManageService;
using MockExamClient.Modules.Score;
using MockExamClient.SystemManageService;


namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 模拟考试开始等待界面
    /// </summary>
    public partial class MockExamWaiting : UserControl
    {
        private String paperId = "";
        private string paperTitle = "";
        /// <summary>
        /// Set only when the paper download completes; the countdown's final tick reads its Id and
        /// Name to build the Training record.
        /// </summary>
        private MsPaper examPaper = null;                          
        /// <summary>
        /// Seconds left on the countdown, shown in label_time; see timerCount_Tick for how 9 runs
        /// down to the exam start.
        /// </summary>
        private int timeCount = 9;                   
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer timerCount;
        private string waitInfo = "等待考试开始";
        /// <summary>
        /// Number of dots currently appended to the wait message, from 0 to 6.
        /// </summary>
        private int pointCounter = 0;

        private MSQBService.MSQBService msqbService = null;
        private SystemManageService.SystemManageService systemManageService = null;
        private QuestionManageService.QuestionManageService questionManageService = null;
          
        /// <summary>
        /// 构造函数
        /// </summary>
        public MockExamWaiting( )
        {
            InitializeComponent();
            lb_wait.Visible = false;
            label_time.Visible = false;
            // Drives the dot animation on the wait message every 500 ms.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += new EventHandler(timer_Tick);
            // One tick per second for the visible countdown.
            timerCount = new System.Windows.Forms.Timer();
            timerCount.Interval = 1000;
            timerCount.Tick += new EventHandler(timerCount_Tick);
            msqbService = CommonService.GetMSQBService();
            systemManageService = CommonService.GetSystemManageService();
            questionManageService = CommonService.GetQuestionManageService();
            // The completion handler is attached to this proxy here and again to each new proxy
            // created in LoadPaper.
            msqbService.QueryPaperForObjectCompleted += new MockExamClient.MSQBService.QueryPaperForObjectCompletedEventHandler(uc_waitingStart_QueryPaperForObjectCompleted);
        }

        /// <summary>
        /// 重载OnLoad事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Requires CommonService.Student to be set before the control is loaded.
            lb_examNo.Text = "账号：" + CommonService.Student.Accountname;
            lb_name.Text = "姓名：" + CommonService.Student.Realname;
            if (CommonService.Student.Picture != null)
            {
                using (MemoryStream memoryStream
                    = new MemoryStream(CommonService.Student.Picture))
                using (Image streamImage = Image.FromStream(memoryStream))
                {
                    // An image read from a stream needs that stream for its whole life, so the
                    // control gets a copy that does not.
                    Image newImage = new Bitmap(streamImage);
                    pb_img.BackgroundImage = newImage;
                }
            }
            resetContentPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            resetContentPosition();
        }

        private void resetContentPosition()
        {
            // Integer centring in the client area; at the designer size 965x540 with the wait
            // label at 191x38 it lands at ((965-191)/2, (540-38)/2) = (387, 251).
            lb_wait.Location = new System.Drawing.Point(
                (this.ClientSize.Width - lb_wait.Width)/2, (this.ClientSize.Height - lb_wait.Height)/2);
            label_time.Location = new System.Drawing.Point(
                (this.ClientSize.Width - label_time.Width)/2, (this.ClientSize.Height - label_time.Height)/2);
        }

        /// <summary>
        /// 等待提示动画定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Each tick adds one dot; after six dots the next tick restores the bare message, so
            // one cycle is seven ticks, 3.5 seconds at 500 ms.
            if (pointCounter == 6)
            {
                lb_wait.Text = waitInfo;
                pointCounter = 0;
                return;
            }
            lb_wait.Text = lb_wait.Text + ".";
            pointCounter++;
        }

        /// <summary>
        /// 检测等待定时器，当考试要开始时启动考试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_wait_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any non-empty status is taken as the signal to start; an empty string keeps the
                // timer polling every 10 seconds.
                string status = systemManageService.GetExamStatusByStudentID(CommonService.Student.Id, 2);
                if (!status.Equals(""))
                {
                    timer_wait.Stop();
                    lb_wait.Visible = false;
                    timer.Stop();
                    string audioFile = Application.StartupPath + "/Resources/nineCd.mp3";
                    CommonService.PlayAudio(audioFile);//播放声音
                    timerCount.Start();
                    label_time.Visible = true;
                }
            }
            catch (Exception)
            {
                // The polling timer is not stopped here, so a later tick can still succeed and
                // start the countdown.
                this.lb_wait.Text = "网络连接失败";
                this.lb_wait.Visible = true;
            }

        }

        /// <summary>
        /// 考试定时器，最后将跳转到考试界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCount_Tick(object sender, EventArgs e)
        {
            // Starting from 9, ticks one to eight show 8 down to 1; the ninth tick, nine seconds
            // after start, takes timeCount to 0 and opens the exam.
            timeCount--;
            if (timeCount < 1)
            {
                timerCount.Stop();
                try
                {
                    Training training = new Training();
                    training.PaperId = examPaper.Id.Trim();
                    training.StudentId = CommonService.Student.Id;
                    training.QuestionSetsId = string.Empty;
                    training.Description = examPaper.Name;
                    // If the hosting form is not a MainForm, form is null, the next call throws
                    // and the catch below reports the failure.
                    MainForm form = this.ParentForm as MainForm;
                    form.ShowMockExam(examPaper, training);
                    // Reset only after the exam view has been shown; if ShowMockExam throws, the
                    // counter keeps its old value.
                    ScoreHelper.QuestionIndexCounter = 0;
                }
                catch (Exception ex)
                {
                    this.lb_wait.Text = "开始考试失败。";
                    ErrorLog.LogInfo("开始考试失败。", ex);
                    this.lb_wait.Visible = true;
                }
            }
            else
            {
                label_time.Text = timeCount.ToString();
            }
        }

        #region WebService调用方法

        /// <summary>
        /// 读取试卷返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        private void uc_waitingStart_QueryPaperForObjectCompleted(object sender, MockExamClient.MSQBService.QueryPaperForObjectCompletedEventArgs e)
        {
            timer.Stop();
            try
            {
                // With generated service proxies, reading Result rethrows the error of a failed or
                // cancelled call, which is what sends control to the catch.
                examPaper = e.Result;

            }
            catch (Exception ex)
            {
                // The message stays on screen and no countdown starts without a paper.
                this.lb_wait.Text = "加载试卷失败";
                ErrorLog.LogInfo("加载试卷失败", ex);
                return;
            }
            // From here the countdown starts, the paper having loaded.
            lb_wait.Visible = false;
            timer.Stop();
            string audioFile = Application.StartupPath + "/Resources/nineCd.mp3";
            CommonService.PlayAudio(audioFile);//播放声音
            timerCount.Start();
            label_time.Visible = true;
        }
        #endregion

        public void LoadPaper(String paperId)
        {
            

            // Each call replaces all three proxies, then hooks the completion handler onto the new
            // paper service before the request is sent.
            if (questionManageService != null)
            {
                questionManageService.Dispose();
            }
            if (systemManageService != null)
            {
                systemManageService.Dispose();
            }
            if (msqbService != null)
            {
                msqbService.Dispose();
            }

            msqbService = CommonService.GetMSQBService();
            systemManageService = CommonService.GetSystemManageService();
            questionManageService = CommonService.GetQuestionManageService();
            msqbService.QueryPaperForObjectCompleted += new MockExamClient.MSQBService.QueryPaperForObjectCompletedEventHandler(uc_waitingStart_QueryPaperForObjectCompleted);
            

            this.paperId = paperId;
                   
            try
            {
                // Reset so a repeated LoadPaper restarts the countdown at 9, hidden until the download
                // completes.
                timeCount = 9;
                label_time.Text = timeCount.ToString();
                label_time.Visible = false;
                waitInfo = "正在下载试卷，请稍候";
                lb_wait.Text = waitInfo;

                // Centred here as well because the new message text changes the width of the
                // auto-sized label.
                lb_wait.Location = new System.Drawing.Point((this.ClientSize.Width - lb_wait.Width) / 2,
                                                              (this.ClientSize.Height - lb_wait.Height) / 2);
                lb_wait.Visible = true;
                timer.Start();   
                waitInfo = "正在下载试卷，请稍候";  
                // Returns at once; the paper arrives later in
                // uc_waitingStart_QueryPaperForObjectCompleted.
                msqbService.QueryPaperForObjectAsync(paperId, QuestionData.Common.StringUtil.AutoEncrypt());
                
                
            }
            catch (Exception)
            {
                // Only failures in starting the request reach here; a failed download is reported
                // by the completion handler.
                this.lb_wait.Text = "网络连接失败";
            }
        }
    }
}
