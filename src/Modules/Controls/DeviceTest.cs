/*
 * A user control that runs a microphone and speaker check around a FuncControlBar. The constructor
 * turns the two audio file names into full paths, creates a one-second timer and subscribes to the
 * bar's recording, playback and test-passed events. Starting a recording resets a ten-second
 * countdown that the timer drives, and the recording is stopped when it reaches zero. Recording
 * and playback events enable and disable the bar's buttons so that only one audio action can run
 * at a time. Once the bar reports the test passed, an OK picture appears, and clicking it stops
 * all audio and calls ShowSubContent on the hosting MainForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Properties;

namespace MockExamClient.Modules.Controls
{
    public partial class DeviceTest : UserControl
    {
        #region Private Fields

        private Timer timer;
        /// <summary>
        /// Made absolute in the constructor, under the system temp path; recording writes here and
        /// playing the recording reads it back.
        /// </summary>
        private string testAudioTemp = "recSaveFile.mp3";//测试录音文件
        private string testAudioSource = "test.wav";//测试录音源文件
        private bool recordFinished = false;
        /// <summary>
        /// Total countdown length in seconds; it is also the divisor for the progress fraction, so
        /// it must stay non-zero.
        /// </summary>
        private int scheduleTime = 10; //录音时间
        /// <summary>
        /// Counts down from scheduleTime to -1, one step per timer tick.
        /// </summary>
        private int timerCounter = 10;

        #endregion

        #region UI Property Fields
        private IContainer components;
        private FuncControlBar funcBar;
        private PictureBox pb_pic;
        private Panel panel_textbg;
        private Label lb_text;
        private PictureBox pb_deviceok;
        #endregion

        #region initialize
        public DeviceTest()
        {
            InitializeComponent();

            testAudioTemp = Path.Combine(CommonService.SystemTempPath, testAudioTemp);
            testAudioSource = Path.Combine(CommonService.AppStartupPath, "Resources\\" + testAudioSource);

            timer=new Timer();
            timer.Interval = 1000;
            timer.Tick += timer_Tick;

            pb_deviceok.Visible = false;
            pb_deviceok.MouseEnter += pb_deviceok_MouseEnter;
            pb_deviceok.MouseLeave += pb_deviceok_MouseLeave;
            pb_deviceok.MouseDown += pb_deviceok_MouseDown;
            pb_deviceok.Click += pb_deviceok_Click;

            funcBar.OnRecordingPreStart += funcBar_OnRecordingPreStart;
            funcBar.OnRecordingFinished += funcBar_OnRecordingFinished;
            funcBar.OnPlayingPreStart += funcBar_OnPlayingPreStart;
            funcBar.OnPlayingFinished += funcBar_OnPlayingFinished;
            funcBar.OnDeviceTestPassed += funcBar_OnDeviceTestPassed;
            funcBar.SetButtonEnabled(ControlBarTypes.Playrecording,false);
            funcBar.SetButtonVisible(ControlBarTypes.Previous, false);
            funcBar.SetButtonVisible(ControlBarTypes.Next, false);
        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Centres the picture horizontally, e.g. (965 - 481) / 2 = 242, which matches the
            // designer position at the default width.
            pb_pic.Location = new Point((Width - pb_pic.Width)/2, pb_pic.Location.Y);
            // The text panel and OK picture are centred under the picture rather than the control,
            // e.g. 242 + (481 - 423) / 2 = 271.
            panel_textbg.Location = new Point(pb_pic.Location.X + (pb_pic.Width - panel_textbg.Width)/2,
                panel_textbg.Location.Y);
            pb_deviceok.Location = new Point(pb_pic.Location.X + (pb_pic.Width - pb_deviceok.Width)/2, pb_deviceok.Location.Y);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                funcBar.ResetProgressInfo();
            }
            // Runs on every visibility change, shown or hidden, so recording playback must be
            // re-earned by a new recording.
            funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, false);
        }

        #region events
        private void timer_Tick(object sender, EventArgs e)
        {
            // Reached one tick after the zero tick, so the countdown shows 0 at a full bar before
            // the progress is cleared.
            if (timerCounter < 0)
            {
                timer.Stop();
                funcBar.ResetProgressInfo();
            }
            else
            {
                // With scheduleTime 10: counter 10 gives 0.0, counter 5 gives 0.5, counter 0 gives
                // 1.0.
                var percentage = (scheduleTime - timerCounter)*1.0f/scheduleTime;
                funcBar.UpdateProgressInfo(1, percentage, "测试录音倒计时：", timerCounter);
                if (timerCounter == 0)
                {
                    funcBar.StopRecording();
                }
                timerCounter--;
            }
        }
        private void funcBar_OnPlayingPreStart(AudioTypes audioType)
        {
            if (audioType == AudioTypes.Recording)
            {
                // Each playback disables the other playback button and Start until the matching
                // finished event restores them.
                funcBar.StartPlaying(testAudioTemp, audioType);
                funcBar.SetButtonEnabled(ControlBarTypes.Playsource, false);
            }
            else if (audioType == AudioTypes.SourceAudio)
            {
                funcBar.StartPlaying(testAudioSource, audioType);
                funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, false);
            }
            funcBar.SetButtonEnabled(ControlBarTypes.Start, false);
        }
        private void funcBar_OnPlayingFinished(AudioTypes audioType)
        {
            if (audioType == AudioTypes.Recording)
            {
                funcBar.SetButtonEnabled(ControlBarTypes.Playsource, true);
            }
            else if(audioType==AudioTypes.SourceAudio&&recordFinished)
            {
                funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, true);
            }
            funcBar.SetButtonEnabled(ControlBarTypes.Start, true);
        }
        private void funcBar_OnRecordingPreStart()
        {
            // Both counters reset together, so each recording gets the full ten seconds even after
            // an earlier one was cut short.
            timerCounter = scheduleTime = 10;
            timer.Start();
            funcBar.StartRecording(testAudioTemp);
            funcBar.SetMainControlBarLock(true);
            funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, false);
            funcBar.SetButtonEnabled(ControlBarTypes.Playsource, false);
            // Cleared so that finishing a source playback cannot re-enable playback of a recording
            // that is still in progress.
            recordFinished = false;
        }
        private void funcBar_OnRecordingFinished()
        {
            funcBar.SetMainControlBarLock(false);
            funcBar.SetButtonEnabled(ControlBarTypes.Playrecording, true);
            funcBar.SetButtonEnabled(ControlBarTypes.Playsource, true);
            // recordFinished is set here, the only place that allows recording playback to be
            // enabled again.
            funcBar.ResetStartStatus();
            recordFinished = true;
        }
        private void funcBar_OnDeviceTestPassed()
        {
            pb_deviceok.Visible = true;
            // Shared flag read elsewhere through CommonService; it is set here and never cleared
            // in this control.
            CommonService.IsPassed = true;
        }
        /// <summary>
        /// Hover and press both take the region at x offset 160 of the deviceok resource; leaving
        /// the picture returns it to offset 0.
        /// </summary>
        private void pb_deviceok_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = CommonUtil.GetPartOfImage(Resources.deviceok, 160, 46, 160, 0);
        }
        private void pb_deviceok_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = CommonUtil.GetPartOfImage(Resources.deviceok, 160, 46, 0, 0);
        }
        private void pb_deviceok_MouseDown(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).Image = CommonUtil.GetPartOfImage(Resources.deviceok, 160, 46, 160, 0);
        }
        private void pb_deviceok_Click(object sender, EventArgs e)
        {
            // Recording and playback are stopped before leaving, so no audio keeps running into
            // the exam, and the recording countdown stops with them. The control must be hosted in
            // a MainForm.
            timer.Stop();
            funcBar.StopRecording();
            funcBar.StopPlaying();
            var mainForm = ParentForm as MainForm;
            mainForm.ShowSubContent();
        }
        #endregion

        /// <summary>
        /// Halts the countdown and any playback or recording without leaving the page, unlike the
        /// OK click, which also navigates.
        /// </summary>
        public void StopAction()
        {
            timer.Stop();
            funcBar.StopPlaying();
            funcBar.StopRecording();
        }
    }
}
