/*
 * Hosts a bottom toolbar that plays audio, records the microphone to an MP3 file and drives
 * question navigation, turning button clicks into events for the host form. Clicks only flip a
 * button's Tag between "" and "Playing", set ControlBarState and raise a Pre* event; starting
 * audio is left to the public StartPlaying and StartRecording methods, which no click handler
 * calls, while stop clicks call StopPlaying or StopRecording directly. Playback builds a new
 * output device per fresh start, reads a stream through a SampleChannel whose read ticks move
 * wavePlayPainter, and queues each started AudioTypes in playingList so PlaybackStopped can report
 * it and reset the matching button. Recording captures 22050 Hz 16-bit mono, writes MP3 and feeds
 * 100 ms peaks to waveRecordPainter, with device callbacks re-posted to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Properties;
using MockExamClient.Utils;
using AudioLibrary.Gui;
using AudioLibrary.Wave;
using NAudio.Wave;
using AudioLibrary.Wave.Plugin;
using NAudio.Wave.SampleProviders;
using AudioLibrary.Transform.mp3;
using AudioLibrary.Transform.Lame;
using AudioLibrary.Transform.mmedia;

namespace MockExamClient.Modules.Common
{
    public class FuncControlBar : UserControl
    {
        /// <summary>
        /// Raised after each captured block in Training mode only, carrying
        /// mp3Writer.GetCompressData(); in Exam mode nothing is sent through it.
        /// </summary>
        public event ReturnRecordData OnReturnRecordData;
        /// <summary>
        /// Pre-start and pre-stop events fire from button clicks after the Tag and image change; a
        /// pre-start click does not open any device itself.
        /// </summary>
        public event RecordingPreStart OnRecordingPreStart;
        /// <summary>
        /// Raised by StartRecording right after waveIn.StartRecording returns; a start that throws
        /// before this point raises OnRecordingFailed instead.
        /// </summary>
        public event RecordingStarted OnRecordingStarted;
        public event RecordingPreStop OnRecordingPreStop;
        /// <summary>
        /// Raised on the UI thread from waveIn_RecordingStopped after the input device and writers
        /// are closed, so the recording file is already closed when handlers run.
        /// </summary>
        public event RecordingFinished OnRecordingFinished;
        public event RecordingFailed OnRecordingFailed;
        public event PlayingPreStart OnPlayingPreStart;
        /// <summary>
        /// Raised by StartPlaying once Play has been called, just before the type is queued in
        /// playingList.
        /// </summary>
        public event PlayingStarted OnPlayingStarted;
        public event PlayingPreStop OnPlayingPreStop;
        /// <summary>
        /// Raised from waveOut_PlaybackStopped with the oldest queued AudioTypes, whether the
        /// stream ended or StopPlaying stopped it.
        /// </summary>
        public event PlayingFinished OnPlayingFinished;
        public event PlayingFailed OnPlayingFailed;
        /// <summary>
        /// Raised only when the recording painter reports its sound test passed and
        /// WaveOutPlugin.IsAvailable, so input and output must both be usable.
        /// </summary>
        public event DeviceTestPassed OnDeviceTestPassed;
        /// <summary>
        /// Raised by the previous/next clicks unless mainBarLock is set; a disabled PictureBox
        /// raises no Click, so in Exam mode these do not fire.
        /// </summary>
        public event PreviousQuestion OnPreviousQuestion;
        public event NextQuestion OnNextQuestion;
        /// <summary>
        /// When true, the five question and audio buttons ignore hover, press and click; pb_goback
        /// and all EnabledChanged handlers ignore the flag.
        /// </summary>
        private bool mainBarLock = false;
        /// <summary>
        /// 获取或设置FuncControlBar模式（备考训练或独立考试）
        /// </summary>
        public ControlBarModes ControlBarMode
        {
            get
            {
                return (_controlBarMode);
            }
            set
            {
                _controlBarMode = value;
                // Disabling raises EnabledChanged, which swaps in the disabled image, so changing
                // the mode also repaints both navigation buttons.
                if (_controlBarMode == ControlBarModes.Exam)
                {
                    this.SetButtonEnabled(ControlBarTypes.Previous, false);
                    this.SetButtonEnabled(ControlBarTypes.Next, false);
                }
                else
                {
                    this.SetButtonEnabled(ControlBarTypes.Previous, true);
                    this.SetButtonEnabled(ControlBarTypes.Next, true);
                }
            }
        }
        /// <summary>
        /// Training by default, so previous/next start enabled and recorded data is streamed
        /// through OnReturnRecordData.
        /// </summary>
        private ControlBarModes _controlBarMode = ControlBarModes.Training;
        private ControlBarStatus _controlBarState;
        /// <summary>
        /// Set privately by clicks (RecordingPlaying, Recording, SourceAudioPlaying) and back to
        /// Empty by ResetStartStatus, Reset, and PlaybackStopped for a lone non-InnerAudio entry;
        /// the start button's hover handlers read it.
        /// </summary>
        public ControlBarStatus ControlBarState
        {
            get
            {
                return (_controlBarState);
            }
            private set
            {
                _controlBarState = value;
            }
        }
        /// <summary>
        /// Milliseconds from which the next stream opened by createInputStream starts; set by
        /// seeking on the play painter and reset to 0 on stop, so a fresh StartPlaying resumes at
        /// the last seek point.
        /// </summary>
        private double currentTime = 0; //音频播放的进度
        /// <summary>
        /// Shared by the graph readers and createInputStream: each reassigns it, the graph readers
        /// dispose theirs right after reading, and the one from createInputStream is the stream
        /// being played and tracked by OnPreVolumeMeter.
        /// </summary>
        private WaveStream fileWaveStream;  //磁盘音频
        /// <summary>
        /// Set by createInputStream to write the current SampleChannel's Volume and cleared by
        /// closeWaveOut; StartPlaying calls it after a successful Init.
        /// </summary>
        private Action<float> setVolumeDelegate; //设置音量
        private System.Windows.Forms.Timer audioTimer; //音频结束取得定时器
        /// <summary>
        /// Recreated by createWaveOut for each fresh start, so PlaybackStopped is subscribed on the
        /// new device instance.
        /// </summary>
        private IWavePlayer waveOut;   //播放器
        private AudioLibrary.Wave.IWaveIn waveIn;    //录制设备
        /// <summary>
        /// Released by closeWaveIn along with mp3Writer; captured blocks are written to mp3Writer.
        /// </summary>
        private WaveFileWriter writer; //wav录制文件
        private Mp3Writer mp3Writer;   //录制文件
        /// <summary>
        /// Peak-meter state for the recording graph: samplesPerNotification frames per painted
        /// point, sampleCount frames counted so far, maxSamples the running peak per channel.
        /// </summary>
        private int samplesPerNotification;
        private int channels;
        private float[] maxSamples;
        private int sampleCount;
        /// <summary>
        /// Gates waveIn_DataAvailable; StartRecording sets it true before opening the device, and
        /// until then captured data is neither written nor drawn.
        /// </summary>
        private bool showWaveGraph = false; //是否需要显示音频波形
        //音频状态
        private List<AudioTypes> playingList;
        #region Constructors

        /// <summary>
        /// 构造函数
        /// </summary>
        public FuncControlBar()
        {
            // Controls must exist before MinimumSize, Tags and handlers are touched below.
            InitializeComponent();
            // Equals the size set in InitializeComponent, so the bar cannot be made smaller than
            // its layout.
            this.MinimumSize = new Size(965, 111);
            // ParentBackImage of the bars is this control's background, so their slice of it is
            // taken from their offset within this control.
            this.Tag = "Root";
            this.bindEvents();
            // An empty Tag marks a button idle and "Playing" marks it active; every image handler
            // calls Tag.ToString(), so the Tag must be non-null before any mouse or EnabledChanged
            // event reaches it.
            pb_previous.Tag = ""; //设置按钮类型
            pb_playrecording.Tag = ""; //设置按钮类型
            pb_start.Tag = ""; //设置按钮类型
            pb_playsource.Tag = ""; //设置按钮类型
            pb_next.Tag = ""; //设置按钮类型
            pb_goback.Tag = ""; //设置按钮类型
            //清除进度条文本描述
            label_info.Text = string.Empty;
            // Clears the placeholder texts from the layout (countdown caption, "30" and the unit)
            // until UpdateProgressInfo fills them.
            label_time.Text = string.Empty;
            label_unit.Text = string.Empty;
            //清空进度条
            pb_bar.ProgressValue = 0;
            //清除状态信息
            label_status.Text = string.Empty;

            // Runs last so the painters and volume bars already exist when their events and stored
            // volume are wired up.
            this.initAudio();
        }

        /// <summary>
        /// 事件绑定
        /// </summary>
        private void bindEvents()
        {
            //声音调节绑定
            this.valueBar_headset.valueChange += new ValueBar.ValueChange(this.valueBar_headset_valueChange);
            this.valueBar_microphone.valueChange += new ValueBar.ValueChange(this.valueBar_microphone_valueChange);
            //上一题
            pb_previous.MouseEnter += new System.EventHandler(this.pb_previous_MouseEnter);
            pb_previous.MouseLeave += new System.EventHandler(this.pb_previous_MouseLeave);
            pb_previous.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_previous_MouseDown);
            pb_previous.EnabledChanged += new System.EventHandler(this.pb_previous_EnabledChanged);
            pb_previous.Click += new EventHandler(this.pb_previous_Click);
            //听录音
            pb_playrecording.MouseEnter += new System.EventHandler(this.pb_playrecording_MouseEnter);
            pb_playrecording.MouseLeave += new System.EventHandler(this.pb_playrecording_MouseLeave);
            pb_playrecording.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_playrecording_MouseDown);
            pb_playrecording.EnabledChanged += new System.EventHandler(this.pb_playrecording_EnabledChanged);
            pb_playrecording.Click += new EventHandler(this.pb_playrecording_Click);
            //开始录音
            pb_start.MouseEnter += new System.EventHandler(this.pb_start_MouseEnter);
            pb_start.MouseLeave += new System.EventHandler(this.pb_start_MouseLeave);
            pb_start.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_start_MouseDown);
            pb_start.EnabledChanged += new System.EventHandler(this.pb_start_EnabledChanged);
            pb_start.Click += new EventHandler(this.pb_start_Click);
            //播放原音
            pb_playsource.MouseEnter += new System.EventHandler(this.pb_playsource_MouseEnter);
            pb_playsource.MouseLeave += new System.EventHandler(this.pb_playsource_MouseLeave);
            pb_playsource.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_playsource_MouseDown);
            pb_playsource.EnabledChanged += new System.EventHandler(this.pb_playsource_EnabledChanged);
            pb_playsource.Click += new EventHandler(this.pb_playsource_Click);
            //下一题
            pb_next.MouseEnter += new System.EventHandler(this.pb_next_MouseEnter);
            pb_next.MouseLeave += new System.EventHandler(this.pb_next_MouseLeave);
            pb_next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_next_MouseDown);
            pb_next.EnabledChanged += new System.EventHandler(this.pb_next_EnabledChanged);
            pb_next.Click += new EventHandler(this.pb_next_Click);
            //返回
            pb_goback.MouseEnter += new System.EventHandler(this.pb_goback_MouseEnter);
            pb_goback.MouseLeave += new System.EventHandler(this.pb_goback_MouseLeave);
            pb_goback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_goback_MouseDown);
            pb_goback.EnabledChanged += new System.EventHandler(this.pb_goback_EnabledChanged);
            pb_goback.Click += new EventHandler(this.pb_goback_Click);
        }

        /// <summary>
        /// 显示错误提示框
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="caption"></param>
        private void showErrorInfo(string msg, string caption = "提示")
        {
            // Requires the bar to sit on a MainForm; with any other parent the as-cast yields null
            // and the next call throws NullReferenceException.
            MainForm mainForm = this.ParentForm as MainForm;
            mainForm.ShowErrorDialog(msg, caption);
        }
        #endregion

        #region Audio

        /// <summary>
        /// Creates the playback queue, shows the recording painter over the playback painter (they
        /// share one location), subscribes to painter pause, seek and sound-test events, then loads
        /// the saved volume.
        /// </summary>
        private void initAudio()
        {
            // FIFO of AudioTypes: StartPlaying appends after a successful Play,
            // waveOut_PlaybackStopped reports and removes the head, and Reset clears it.
            playingList = new List<AudioTypes>();
            wavePlayPainter.Visible = false;
            waveRecordPainter.Visible = true;
            wavePlayPainter.OnSetPaused += new SetPaused(wavePlayPainter_OnSetPaused);
            wavePlayPainter.OnSetProgress += new SetProgress(wavePlayPainter_OnSetProgress);
            waveRecordPainter.OnSoundTestPassed += new AudioLibrary.Gui.SoundTestPassed(waveRecordPainter_OnSoundTestPassed);

            this.loadVolume();
        }

        /// <summary>
        /// 音频播放倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void audioTimer_Tick(object sender, EventArgs e)
        {
            // Stops playback once the stream has been read to its end; the Stop inside StopPlaying
            // raises PlaybackStopped, which does the cleanup.
            if (this.waveOut != null && this.fileWaveStream != null)
            {
                //检测是否播放结束
                if (this.fileWaveStream.Position >= this.fileWaveStream.Length)
                {
                    this.StopPlaying();
                }
            }
        }

        /// <summary>
        /// 波形图暂停音频播放
        /// </summary>
        private void wavePlayPainter_OnSetPaused()
        {
            // Pausing keeps the device and stream, so a later StartPlaying or a seek resumes from
            // the same spot.
            this.pausePlaying();
        }

        /// <summary>
        /// 波形图进度控制音频播放
        /// </summary>
        /// <param name="currentTime"></param>
        private void wavePlayPainter_OnSetProgress(double currentTime)
        {
            // The painter reports its position in milliseconds; it is stored only while a stream
            // exists, so the next createInputStream starts there.
            if (this.fileWaveStream != null)
            {
                this.currentTime = currentTime;
            }

            if (this.waveOut != null)
            {
                if (this.fileWaveStream != null)
                {
                    // Seeking the live stream moves what the device reads next; e.g. 15000 ms
                    // jumps to the 15-second mark.
                    this.fileWaveStream.CurrentTime = TimeSpan.FromMilliseconds(currentTime);
                }

                // A seek while paused also resumes playback; a seek while stopped only moves the
                // stream.
                if (waveOut.PlaybackState == PlaybackState.Paused)
                {
                    this.waveOut.Play();
                }
            }
        }

        /// <summary>
        /// 音频检测合格
        /// </summary>
        private void waveRecordPainter_OnSoundTestPassed()
        {
            if (OnDeviceTestPassed != null)
            {
                // The sound test on the recording graph covers input; output availability is
                // checked here before reporting the device test as passed.
                if (WaveOutPlugin.IsAvailable)
                {
                    OnDeviceTestPassed();
                }
            }
        }

        /// <summary>
        /// 播放音频文件
        /// </summary>
        /// <param name="data">byte[]数据源</param>
        /// <param name="fileExtension">音频文件格式扩展名</param>
        /// <param name="audioType">音频类型</param>
        public void StartPlaying(byte[] data, string fileExtension, AudioTypes audioType = AudioTypes.InnerAudio)
        {
            // Each failure path shows an error dialog, raises OnPlayingFailed with the requested
            // type and returns before anything is queued in playingList.
            if (!WaveOutPlugin.IsAvailable)
            {
                showErrorInfo("音频输出设备无效");
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }
            // A playing device makes this call a no-op and a paused one is resumed; neither path
            // raises OnPlayingStarted or queues audioType, so the queue holds one entry per fresh
            // start.
            if (this.waveOut != null)
            { //非PlaybackState.Stopped
                if (this.waveOut.PlaybackState == PlaybackState.Playing)
                {
                    return;
                }
                else if (this.waveOut.PlaybackState == PlaybackState.Paused)
                {
                    this.waveOut.Play();
                    return;
                }
            }

            // The waveform is read only when ShowWaveGraph is set; readFileWaveGraph opens its own
            // stream, reads it to the end and disposes it, apart from the one createInputStream
            // opens for playback.
            if (this.wavePlayPainter.ShowWaveGraph)
            {
                try
                {
                    this.readFileWaveGraph(data, fileExtension);
                }
                catch (Exception ex)
                {
                    this.showErrorInfo(string.Format("加载波形数据错误,{0}", ex.Message));
                    if (OnPlayingFailed != null)
                    {
                        OnPlayingFailed(audioType);
                    }
                    return;
                }
            }
            try
            {
                // createWaveOut first stops and disposes any previous device and stream, so a
                // stopped old device is replaced rather than reused.
                this.createWaveOut();
            }
            catch (Exception ex)
            {
                this.showErrorInfo(string.Format("创建设备驱动错误,{0}", ex.Message));
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            NAudio.Wave.ISampleProvider audioSampleProvider;
            try
            {
                // Returns the chain stream -> SampleChannel -> MeteringSampleProvider, positioned
                // at currentTime.
                audioSampleProvider = this.createInputStream(data, fileExtension);
            }
            catch (Exception ex)
            {
                this.showErrorInfo(string.Format("加载音频数据错误,{0}", ex.Message));
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            try
            {
                if (this.waveOut != null)
                {
                    // SampleToWaveProvider turns the float sample chain back into a wave provider
                    // the device can be initialised with.
                    this.waveOut.Init(new SampleToWaveProvider(audioSampleProvider));
                }
            }
            catch (Exception ex)
            {
                this.showErrorInfo(string.Format("创建Wave输出错误,{0}", ex.Message));
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            // Sets the new channel's gain to 1, i.e. unscaled; the headset bar adjusts volume
            // separately through WaveFactory.SetVolume.
            this.setVolumeDelegate(1f);
            if (this.waveOut != null)
            {
                // Subscribed on the device just created, so each device instance carries one
                // PlaybackStopped handler.
                this.waveOut.PlaybackStopped += new EventHandler<NAudio.Wave.StoppedEventArgs>(waveOut_PlaybackStopped);
            }
            // Blocks the calling thread for 100 ms between Init and Play.
            System.Threading.Thread.Sleep(100);
            if (this.waveOut != null)
            {
                this.waveOut.Play();
            }

            if (OnPlayingStarted != null)
            {
                OnPlayingStarted(audioType);
            }
            // Queued last, so failure paths and the resume or no-op paths leave playingList
            // untouched.
            playingList.Add(audioType);
        }

        /// <summary>
        /// 播放音频文件
        /// </summary>
        /// <param name="filePath">完整的音频文件路径</param>
        /// <param name="audioType">音频类型</param>
        public void StartPlaying(string filePath, AudioTypes audioType = AudioTypes.InnerAudio)
        {
            // Same flow as the byte[] overload, plus a path check first: a null, empty or missing
            // file fails before the output device is checked.
            if (string.IsNullOrEmpty(filePath) || !System.IO.File.Exists(filePath))
            {
                showErrorInfo("音频文件或路径不存在");
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            if (!WaveOutPlugin.IsAvailable)
            {
                showErrorInfo("音频输出设备无效");
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            if (this.waveOut != null)
            { //非PlaybackState.Stopped
                if (this.waveOut.PlaybackState == PlaybackState.Playing)
                {
                    return;
                }
                else if (this.waveOut.PlaybackState == PlaybackState.Paused)
                {
                    this.waveOut.Play();
                    return;
                }
            }

            if (this.wavePlayPainter.ShowWaveGraph)
            {
                try
                {
                    this.readFileWaveGraph(filePath);
                }
                catch (Exception ex)
                {
                    this.showErrorInfo(string.Format("加载波形数据错误,{0}", ex.Message));
                    if (OnPlayingFailed != null)
                    {
                        OnPlayingFailed(audioType);
                    }
                    return;
                }
            }
            try
            {
                this.createWaveOut();
            }
            catch (Exception ex)
            {
                this.showErrorInfo(string.Format("创建设备驱动错误,{0}", ex.Message));
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            NAudio.Wave.ISampleProvider audioSampleProvider;
            try
            {
                audioSampleProvider = this.createInputStream(filePath);
            }
            catch (Exception ex)
            {
                this.showErrorInfo(string.Format("加载音频数据错误,{0}", ex.Message));
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            try
            {
                if (this.waveOut != null)
                {
                    this.waveOut.Init(new SampleToWaveProvider(audioSampleProvider));
                }
            }
            catch (Exception ex)
            {
                this.showErrorInfo(string.Format("创建Wave输出错误,{0}", ex.Message));
                if (OnPlayingFailed != null)
                {
                    OnPlayingFailed(audioType);
                }
                return;
            }

            this.setVolumeDelegate(1f);
            if (this.waveOut != null)
            {
                this.waveOut.PlaybackStopped += new EventHandler<NAudio.Wave.StoppedEventArgs>(waveOut_PlaybackStopped);
            }
            System.Threading.Thread.Sleep(100);
            if (this.waveOut != null)
            {
                this.waveOut.Play();
            }

            if (OnPlayingStarted != null)
            {
                OnPlayingStarted(audioType);
            }
            playingList.Add(audioType);
        }

        /// <summary>
        /// Handles the device's PlaybackStopped: clears the resume point and waveform, then reports
        /// and removes the oldest queued type and idles its button.
        /// </summary>
        private void waveOut_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            // Rewinds the resume point so the next fresh StartPlaying opens its stream from the
            // beginning.
            currentTime = 0;
            wavePlayPainter.Clear();
            // An empty queue, e.g. after Reset cleared it, skips the finish event and button
            // resets.
            if(playingList.Count > 0)
            {
                if (OnPlayingFinished != null)
                {
                    OnPlayingFinished(playingList[0]);
                }
                // State returns to Empty only when this is the last queued entry, it is not
                // InnerAudio, and the state still shows a playing mode; e.g. queue [Recording] in
                // RecordingPlaying becomes Empty, while queue [InnerAudio] leaves the state alone.
                if (playingList.Count == 1 && playingList[0] != AudioTypes.InnerAudio)
                {
                    if ((ControlBarState == ControlBarStatus.RecordingPlaying) || (ControlBarState == ControlBarStatus.SourceAudioPlaying))
                        ControlBarState = ControlBarStatus.Empty;
                }
                // Flips the matching button back to idle so its image and Tag agree with the
                // stopped device.
                if (playingList[0] == AudioTypes.Recording)
                {
                    ResetPlayrecordingStatus();
                }
                else if (playingList[0] == AudioTypes.SourceAudio)
                {
                    ResetPlaysourceStatus();
                }

                // Removed after the handlers run, so OnPlayingFinished handlers still see the
                // entry at index 0.
                playingList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 暂停播放
        /// </summary>
        private void pausePlaying()
        {
            // Only a playing device pauses; paused or stopped ones are left as they are.
            if (this.waveOut != null && this.waveOut.PlaybackState == PlaybackState.Playing)
            {
                this.waveOut.Pause();
            }
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopPlaying()
        {
            // Stop raises the device's PlaybackStopped, where the queue entry and button are
            // reset; the device and stream stay allocated until the next createWaveOut or Dispose.
            if (this.waveOut != null && this.waveOut.PlaybackState != PlaybackState.Stopped)
            {
                this.waveOut.Stop();//触发PlaybackStopped
                currentTime = 0;
            }
        }

        /// <summary>
        /// 加载音频文件初始化波形图
        /// </summary>
        /// <param name="data">byte数据流</param>
        /// <param name="fileExtension">音频格式扩展名</param>
        private void readFileWaveGraph(byte[] data, string fileExtension)
        {
            try
            {
                this.fileWaveStream = AudioLibrary.Wave.WaveFactory.CreateWaveStream(data, fileExtension);
                if (this.fileWaveStream == null)
                {
                    throw new InvalidOperationException("无效的音频文件格式");
                }

                // Total duration in milliseconds lets the painter map samples to time positions.
                double totalTime = this.fileWaveStream.TotalTime.TotalMilliseconds;
                // Reads from the current position to the end; e.g. a 10-second 22050 Hz 16-bit
                // mono stream gives 22050 × 2 × 10 = 441000 bytes.
                long lenth = this.fileWaveStream.Length - this.fileWaveStream.Position;
                byte[] tmpBytes = new byte[lenth];
                this.fileWaveStream.Read(tmpBytes, 0, tmpBytes.Length);
                // This stream is only for drawing; playback opens its own stream later, so this
                // one is disposed at once.
                this.fileWaveStream.Dispose();

                //将byte[]中每2个字节合并为1个short:
                int shortCount = tmpBytes.Length / sizeof(short);
                short[] sampleData = new short[shortCount];
                // Reinterprets the bytes as 16-bit samples in machine byte order; e.g. 441000
                // bytes become 220500 shorts.
                Buffer.BlockCopy(tmpBytes, 0, sampleData, 0, tmpBytes.Length);

                this.wavePlayPainter.SetData(sampleData, totalTime);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 加载音频文件初始化波形图
        /// </summary>
        /// <param name="fileName"></param>
        private void readFileWaveGraph(string fileName)
        {
            try
            {
                this.fileWaveStream = AudioLibrary.Wave.WaveFactory.CreateWaveStream(fileName);
                if (this.fileWaveStream == null)
                {
                    throw new InvalidOperationException("无效的音频文件格式");
                }

                double totalTime = this.fileWaveStream.TotalTime.TotalMilliseconds;
                long lenth = this.fileWaveStream.Length - this.fileWaveStream.Position;
                byte[] tmpBytes = new byte[lenth];
                this.fileWaveStream.Read(tmpBytes, 0, tmpBytes.Length);
                this.fileWaveStream.Dispose();

                //将byte[]中每2个字节合并为1个short:
                int shortCount = tmpBytes.Length / sizeof(short);
                short[] sampleData = new short[shortCount];
                Buffer.BlockCopy(tmpBytes, 0, sampleData, 0, tmpBytes.Length);

                this.wavePlayPainter.SetData(sampleData, totalTime);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 从内存数据创建音频流
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        private ISampleProvider createInputStream(byte[] data, string fileExtension)
        {
            // Kept in the field so seeks, OnPreVolumeMeter and closeWaveOut reach the stream being
            // played.
            this.fileWaveStream = AudioLibrary.Wave.WaveFactory.CreateWaveStream(data, fileExtension);
            if (this.fileWaveStream == null)
            {
                throw new InvalidOperationException("无效的音频文件格式");
            }

            // Starts at the stored resume point, which is 0 unless a seek happened since the last
            // stop.
            this.fileWaveStream.CurrentTime = TimeSpan.FromMilliseconds(currentTime);
            var waveChannel = new SampleChannel(this.fileWaveStream);
            // The closure captures this SampleChannel, so setVolumeDelegate targets the most
            // recently opened stream.
            this.setVolumeDelegate = (vol) => { waveChannel.Volume = vol; };

            // PreVolumeMeter fires as the channel is read, giving a steady tick to move the
            // painter's playhead.
            waveChannel.PreVolumeMeter += this.OnPreVolumeMeter;
            // The meter wrapper is what gets returned; no handler is attached to its own events
            // here.
            var postVolumeMeter = new MeteringSampleProvider(waveChannel);

            return postVolumeMeter;
        }

        /// <summary>
        /// 从磁盘创建音频流
        /// </summary>
        /// <param name="fileName">音频文件路径</param>
        /// <returns></returns>
        private ISampleProvider createInputStream(string fileName)
        {
            this.fileWaveStream = AudioLibrary.Wave.WaveFactory.CreateWaveStream(fileName);
            if (this.fileWaveStream == null)
            {
                throw new InvalidOperationException("无效的音频文件格式");
            }

            this.fileWaveStream.CurrentTime = TimeSpan.FromMilliseconds(currentTime);
            var waveChannel = new SampleChannel(this.fileWaveStream);
            this.setVolumeDelegate = (vol) => { waveChannel.Volume = vol; };

            waveChannel.PreVolumeMeter += this.OnPreVolumeMeter;
            var postVolumeMeter = new MeteringSampleProvider(waveChannel);

            return postVolumeMeter;
        }

        /// <summary>
        /// 设置声音输出的进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreVolumeMeter(object sender, StreamVolumeEventArgs e)
        {
            // Takes the stream's own position rather than counting samples, so a seek shows on the
            // next tick.
            this.wavePlayPainter.SetCurrentTime(this.fileWaveStream.CurrentTime.TotalMilliseconds);
        }

        /// <summary>
        /// 创建wave输出
        /// </summary>
        private void createWaveOut()
        {
            // Tearing down first means at most one output device and one playback stream are held
            // at a time.
            this.closeWaveOut();
            //        空闲缓冲的最小数目  线程间同步方法
            this.waveOut = WaveOutPlugin.CreateWaveOutDevice(300, WaveCallbackStrategy.Event, 0);
        }

        /// <summary>
        /// 关闭wave相关输入
        /// </summary>
        private void closeWaveIn()
        {
            // Each member is nulled after release, so a second call does nothing and
            // StartRecording's waveIn == null check passes again.
            if (this.waveIn != null)
            {
                this.waveIn.Dispose();
                this.waveIn = null;
            }
            if (this.writer != null)
            {
                this.writer.Close();
                this.writer = null;
            }
            if (this.mp3Writer != null)
            {
                this.mp3Writer.Close();
                this.mp3Writer = null;
            }
        }

        /// <summary>
        /// 关闭wave相关输出
        /// </summary>
        private void closeWaveOut()
        {
            // Stop comes before disposing the stream so the device stops reading from it first.
            if (this.waveOut != null)
            {
                this.waveOut.Stop();
            }

            if (this.fileWaveStream != null)
            {
                this.fileWaveStream.Dispose();
                // The volume delegate points at the channel over the disposed stream, so it is
                // dropped with it.
                this.setVolumeDelegate = null;
            }

            if (this.waveOut != null)
            {
                this.waveOut.Dispose();
                this.waveOut = null;
            }
        }

        /// <summary>
        /// 开始录音
        /// </summary>
        public void StartRecording(string recordingFileName)
        {
            // A second call while a device exists does nothing and raises no event.
            if(this.waveIn == null)
            {
                // Without an input device the call fails before anything is allocated.
                if (AudioLibrary.Wave.WaveInEvent.DeviceCount == 0)
                {
                    showErrorInfo("音频输入设备无效");
                    if (OnRecordingFailed != null)
                    {
                        OnRecordingFailed();
                    }
                    return;
                }
                try
                {
                    showWaveGraph = true;
                    this.waveIn = new WaveInEvent();
                    // 22050 Hz, 16-bit, mono; the MP3 writer below is given the same format, so
                    // captured bytes go to it as they are.
                    this.waveIn.WaveFormat = new NAudio.Wave.WaveFormat(22050, 16, 1);
                    // One painted point per 100 ms: 22050 / 10 = 2205 frames.
                    this.samplesPerNotification = waveIn.WaveFormat.SampleRate / 10; // 100ms
                    this.channels = waveIn.WaveFormat.Channels;
                    this.maxSamples = new float[channels];
                    AudioLibrary.Transform.mmedia.WaveFormat wavFormat = new AudioLibrary.Transform.mmedia.WaveFormat(22050, 16, 1);
                    // FileMode.Create truncates an existing file of the same name.
                    this.mp3Writer = new Mp3Writer(new System.IO.FileStream(recordingFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write),
                        wavFormat, new BE_CONFIG(wavFormat, 64));
                    // Handlers are attached before StartRecording so no buffer or stop is missed.
                    this.waveIn.DataAvailable += new EventHandler<WaveInEventArgs>(waveIn_DataAvailable);
                    this.waveIn.RecordingStopped += new EventHandler<StoppedEventArgs>(waveIn_RecordingStopped);
                    this.waveIn.StartRecording();

                    if (OnRecordingStarted != null)
                    {
                        OnRecordingStarted();
                    }
                }
                catch
                {
                    // Releases the device and any writer already made, so the next start is not
                    // blocked by the waveIn null check.
                    closeWaveIn();
                    if (OnRecordingFailed != null)
                    {
                        OnRecordingFailed();
                    }
                }
            }
        }

        /// <summary>
        /// 音频捕捉数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waveIn_DataAvailable(object sender, NAudio.Wave.WaveInEventArgs e)
        {
            // Nothing is written or drawn until StartRecording has set showWaveGraph.
            if (!showWaveGraph)
            {
                return;
            }
            
            // Capture buffers arrive off the UI thread; the call is re-posted with BeginInvoke so
            // writing and painting happen on the UI thread in arrival order.
            if (this.InvokeRequired)
            {
                //跨线程操作，重现调用
                this.BeginInvoke(new EventHandler<NAudio.Wave.WaveInEventArgs>(waveIn_DataAvailable), new object[] { sender, e });
                return;
            }
            //生成录制文件
            this.mp3Writer.Write(e.Buffer, 0, e.BytesRecorded);
            // Each block is MP3-encoded as it arrives; in Training mode the compressed data is
            // also pushed to the host after every block.
            if (ControlBarMode == ControlBarModes.Training && OnReturnRecordData  != null)
            {
                OnReturnRecordData(mp3Writer.GetCompressData());
            }
            //绘制波形图
            //将音频字节转成short数组
            // Only the first BytesRecorded bytes of the buffer hold this capture.
            int shortCount = e.BytesRecorded / sizeof(short);
            short[] sampleData = new short[shortCount];
            // Only BytesRecorded bytes are copied; e.g. 4410 bytes give 2205 samples, exactly one
            // 100 ms point at this format.
            Buffer.BlockCopy(e.Buffer, 0, sampleData, 0, e.BytesRecorded);

            int index = 0;
            // Walks frame by frame; with channels == 1 each short is its own frame.
            while (index < shortCount)
            {
                for (int c = 0; c < this.channels; c++)
                {
                    // Scales to about -1..1: 16384 becomes 0.5 and -32768 becomes -1.
                    float sample = sampleData[index + c] / 32768f;
                    // Keeps the largest value, so only positive peaks raise it; a stretch of
                    // all-negative samples leaves the 0 from the last clear.
                    maxSamples[c] = Math.Max(maxSamples[c], sample);
                }
                // sampleCount persists across buffers, so one painted point can span two
                // DataAvailable calls.
                sampleCount++;
                if (sampleCount >= samplesPerNotification)
                {
                    // Only channel 0 is painted.
                    this.waveRecordPainter.AddMax(maxSamples[0]);
                    sampleCount = 0;
                    // Clears the peaks so the next point measures its own 100 ms.
                    Array.Clear(maxSamples, 0, channels);
                }
                index += channels;
            }
        }

        /// <summary>
        /// Re-posted to the UI thread like DataAvailable, so blocks already queued with BeginInvoke
        /// are written before the writers close.
        /// </summary>
        private void waveIn_RecordingStopped(object sender, NAudio.Wave.StoppedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<NAudio.Wave.StoppedEventArgs>(waveIn_RecordingStopped), new object[] { sender, e });
                return;
            }

            // The MP3 writer is closed before OnRecordingFinished, so handlers see a closed file.
            closeWaveIn();
            this.waveRecordPainter.ClearSamples();

            if (OnRecordingFinished != null)
            {
                OnRecordingFinished();
            }
            // A device error still finishes the recording first, then shows its message.
            if (e.Exception != null)
            {
                showErrorInfo(e.Exception.Message);
            }
        }

        /// <summary>
        /// 停止录制
        /// </summary>
        public void StopRecording()
        {
            // Only a recording device is asked to stop; cleanup happens when RecordingStopped
            // arrives, not here.
            if(this.waveIn != null)
            {
                if (waveIn.IsRecording)
                    this.waveIn.StopRecording();
            }
        }

        /// <summary>
        /// 选择显示的波形图
        /// </summary>
        /// <param name="type">Recording：录音波形图，Playing：播放音频波形图</param>
        public void SelectWavePainter(string type)
        {
            // Both painters share one location and size, so toggling visibility swaps what is
            // drawn; any other string leaves them unchanged.
            if (type == "Recording")
            {
                this.waveRecordPainter.Visible = true;
                this.wavePlayPainter.Visible = false;
            }
            else if (type == "Playing")
            {
                this.wavePlayPainter.Visible = true;
                this.waveRecordPainter.Visible = false;
            }
        }

        /// <summary>
        /// 设置音频波形图显示设置
        /// </summary>
        /// <param name="flag">True:显示波形图，Flase:只显示进度</param>
        public void SetPlayWaveGraphVisible(bool flag)
        {
            // When false, StartPlaying skips reading the whole stream for the waveform.
            this.wavePlayPainter.ShowWaveGraph = flag;
        }

        /// <summary>
        /// 清除音频播放波形图显示
        /// </summary>
        public void ClearPlayWaveGraph()
        {
            this.wavePlayPainter.Clear();
        }

        /// <summary>
        /// 清除录制音频波形图显示
        /// </summary>
        public void ClearRecordWaveGraph()
        {
            this.waveRecordPainter.ClearSamples();
        }
        #endregion

        #region 音频调节

        /// <summary>
        /// 加载音量值
        /// </summary>
        private void loadVolume()
        {
            int leftVolume = 0;
            int rightVolume = 0;

            //优先读取应用程序上次保存的音量,没有时取设备音量参数
            if (MockExamClient.Utils.Common.GetSoundVolume() != -1)
            {
                // A stored value other than -1 is restored and pushed to WaveFactory; -1 means
                // nothing has been saved.
                this.valueBar_headset.Value = MockExamClient.Utils.Common.GetSoundVolume();
                WaveFactory.SetVolume(valueBar_headset.Value);
            }
            else
            {
                // Otherwise reads the device's two channel volumes and uses the louder one, e.g.
                // left 120 and right 200 give 200, then saves it so later starts take the first
                // branch.
                WaveFactory.GetVolume(ref leftVolume, ref rightVolume);
                var vol = Math.Max(leftVolume, rightVolume);
                this.valueBar_headset.Value = vol;
                MockExamClient.Utils.Common.SaveSoundVolume(valueBar_headset.Value);
            }

            // The microphone bar is set to 255, its MaxValue, and its change handler does nothing.
            this.valueBar_microphone.Value = 255;
        }

        /// <summary>
        /// 调节音量
        /// </summary>
        /// <param name="e"></param>
        private void valueBar_headset_valueChange(object sender, EventArgs e)
        {
            // Each change is applied and persisted at once, so the next loadVolume restores it.
            WaveFactory.SetVolume(valueBar_headset.Value);
            MockExamClient.Utils.Common.SaveSoundVolume(valueBar_headset.Value);
        }

        private void valueBar_microphone_valueChange(object sender, EventArgs e)
        {
        }
        #endregion

        #region MouseEvent

        #region 上一题

        /// <summary>
        /// Hover and press show the same highlighted image and leave restores the normal one; the
        /// next and previous buttons work the same way.
        /// </summary>
        private void pb_previous_MouseEnter(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            ((PictureBox)sender).Image = Resources.previous_chick;
        }

        private void pb_previous_MouseLeave(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            ((PictureBox)sender).Image = Resources.previous_normal;
        }

        private void pb_previous_MouseDown(object sender, MouseEventArgs e)
        {
            if (mainBarLock)
                return;
            ((PictureBox)sender).Image = Resources.previous_chick;
        }

        private void pb_previous_EnabledChanged(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Enabled alone picks the image, so the ControlBarMode setter and
            // SetMainControlBarEnabled repaint this button.
            if (pb.Enabled == true)
                pb.Image = Resources.previous_normal;
            else
                pb.Image = Resources.previous_disabled;
        }

        private void pb_previous_Click(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            if (OnPreviousQuestion != null)
                OnPreviousQuestion();
        }
        #endregion

        #region 听录音

        /// <summary>
        /// The image follows the Tag: idle shows the play-recording art, "Playing" shows the stop
        /// art.
        /// </summary>
        private void pb_playrecording_MouseEnter(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                pb.Image = Resources.playrecording_click;
            }
            else if (pb.Tag.ToString().Equals("Playing"))
            {
                pb.Image = Resources.stop_chick;

            }
        }

        private void pb_playrecording_MouseLeave(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                pb.Image = Resources.playrecording_normal;
            }
            else if (pb.Tag.ToString().Equals("Playing"))
            {
                pb.Image = Resources.stop_normal;

            }
        }

        private void pb_playrecording_MouseDown(object sender, MouseEventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                pb.Image = Resources.playrecording_click;
            }
            else if (pb.Tag.ToString().Equals("Playing"))
            {
                pb.Image = Resources.stop_chick;

            }
        }

        /// <summary>
        /// Any non-empty Tag counts as playing here, while the hover handlers test for "Playing"
        /// exactly.
        /// </summary>
        private void pb_playrecording_EnabledChanged(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                if (pb.Enabled)
                    pb.Image = Resources.playrecording_normal;
                else
                    pb.Image = Resources.playrecording_disabled;
            }
            else
            {
                if (pb.Enabled)
                    pb.Image = Resources.stop_normal;
                else
                    pb.Image = Resources.stop_disabled;
            }
        }

        private void pb_playrecording_Click(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            // Toggles: an idle click marks the button playing and announces the start; a second
            // click marks it idle, announces the stop and stops the device.
            if (pb.Tag.ToString().Equals(""))
            {
                // Without an output device nothing changes, so Tag and state stay idle.
                if (!WaveOutPlugin.IsAvailable)
                {
                    showErrorInfo("音频输出设备无效");
                    return;
                }

                pb.Tag = "Playing";
                ControlBarState = ControlBarStatus.RecordingPlaying;
                pb.Image = Resources.stop_normal;
                // Only the event is raised; this click does not start playback itself.
                if (OnPlayingPreStart != null)
                    OnPlayingPreStart(AudioTypes.Recording);
            }
            else
            {
                pb.Tag = "";
                pb.Image = Resources.playrecording_normal;
                if (OnPlayingPreStop != null)
                    OnPlayingPreStop(AudioTypes.Recording);
                // StopPlaying raises PlaybackStopped, whose ResetPlayrecordingStatus finds the Tag
                // already idle and changes nothing more.
                StopPlaying();
            }
        }

        #endregion

        #region 开始录音

        private void pb_start_MouseEnter(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            // While recording, hover leaves the pressed start image in place.
            if (ControlBarState == ControlBarStatus.Recording)
                return;
            PictureBox pb = (PictureBox)sender;
            pb.Image = Resources.start_chick;
        }

        private void pb_start_MouseLeave(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            if (ControlBarState == ControlBarStatus.Recording)
                return;
            PictureBox pb = (PictureBox)sender;
            pb.Image = Resources.start_normal;
        }

        private void pb_start_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Both Tag states use the start images, so only Enabled decides which is shown.
        /// </summary>
        private void pb_start_EnabledChanged(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                if (pb.Enabled)
                    pb.Image = Resources.start_normal;
                else
                    pb.Image = Resources.start_disabled;
            }
            else
            {
                if (pb.Enabled)
                    pb.Image = Resources.start_normal;
                else
                    pb.Image = Resources.start_disabled;
            }
        }

        private void pb_start_Click(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            //先停止播放并复位播放按钮
            StopPlaying();
            // Any click here ends playback and returns both play buttons to idle before the
            // recording toggles.
            ResetPlayrecordingStatus();
            ResetPlaysourceStatus();
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                // Checked before the Tag changes, so a missing input device leaves the button
                // idle.
                if (WaveInEvent.DeviceCount == 0) {
                    showErrorInfo("音频输入设备无效");
                    return;
                }

                // The start button also uses "Playing" as its active Tag value.
                pb.Tag = "Playing";
                pb.Image = Resources.start_chick;
                ControlBarState = ControlBarStatus.Recording;

                // Only announced; StartRecording is not called from this handler.
                if (OnRecordingPreStart != null)
                {
                    OnRecordingPreStart();
                }
            }
            else
            {
                pb.Tag = "";
                pb.Image = Resources.start_normal;

                if (OnRecordingPreStop != null)
                {
                    OnRecordingPreStop();
                }
                // Stops the device; ControlBarState stays Recording until ResetStartStatus or
                // Reset sets Empty.
                StopRecording();
            }
        }
        #endregion

        #region 播放原音

        private void pb_playsource_MouseEnter(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                pb.Image = Resources.playsource_chick;
            }
            else if (pb.Tag.ToString().Equals("Playing"))
            {
                pb.Image = Resources.stop_chick;
            }
        }

        private void pb_playsource_MouseLeave(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                pb.Image = Resources.playsource_normal;
            }
            else if (pb.Tag.ToString().Equals("Playing"))
            {
                pb.Image = Resources.stop_normal;
            }
        }


        private void pb_playsource_MouseDown(object sender, MouseEventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                pb.Image = Resources.playsource_chick;
            }
            else if (pb.Tag.ToString().Equals("Playing"))
            {
                pb.Image = Resources.stop_chick;
            }
        }

        private void pb_playsource_EnabledChanged(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag.ToString().Equals(""))
            {
                if (pb.Enabled)
                    pb.Image = Resources.playsource_normal;
                else
                    pb.Image = Resources.playsource_disabled;
            }
            else
            {
                if (pb.Enabled)
                    pb.Image = Resources.stop_normal;
                else
                    pb.Image = Resources.stop_disabled;
            }
        }

        /// <summary>
        /// Same toggle as the play-recording button, with SourceAudio as the type and
        /// SourceAudioPlaying as the state.
        /// </summary>
        private void pb_playsource_Click(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            PictureBox pb = (PictureBox)sender;

            if (pb.Tag.ToString().Equals(""))
            {
                if (!WaveOutPlugin.IsAvailable)
                {
                    showErrorInfo("音频输出设备无效");
                    return;
                }

                pb.Tag = "Playing";
                ControlBarState = ControlBarStatus.SourceAudioPlaying;

                pb.Image = Resources.stop_normal;
                if (OnPlayingPreStart != null)
                    OnPlayingPreStart(AudioTypes.SourceAudio);
            }
            else
            {
                pb.Tag = "";
                pb.Image = Resources.playsource_normal;
                if (OnPlayingPreStop != null)
                    OnPlayingPreStop(AudioTypes.SourceAudio);
                StopPlaying();
            }
        }
        #endregion

        #region 下一题
        private void pb_next_MouseEnter(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            ((PictureBox)sender).Image = Resources.next_chick;
        }

        private void pb_next_MouseLeave(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            ((PictureBox)sender).Image = Resources.next_normal;
        }

        private void pb_next_MouseDown(object sender, MouseEventArgs e)
        {
            if (mainBarLock)
                return;
            ((PictureBox)sender).Image = Resources.next_chick;
        }

        private void pb_next_EnabledChanged(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Enabled == true)
                pb.Image = Resources.next_normal;
            else
                pb.Image = Resources.next_disabled;
        }

        private void pb_next_Click(object sender, EventArgs e)
        {
            if (mainBarLock)
                return;
            if (OnNextQuestion != null)
                OnNextQuestion();
        }
        #endregion

        #region 返回

        /// <summary>
        /// Unlike the other image buttons, goback's handlers do not check mainBarLock.
        /// </summary>
        private void pb_goback_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.goback_chick;
        }

        private void pb_goback_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.goback_normal;
        }

        private void pb_goback_MouseDown(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).Image = Resources.goback_chick;
        }

        private void pb_goback_EnabledChanged(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Enabled == true)
                pb.Image = Resources.goback_normal;
            else
                pb.Image = Resources.goback_disabled;
        }

        private void pb_goback_Click(object sender, EventArgs e)
        {
            // Recording and playback are stopped before navigating away; their cleanup still
            // arrives through the stopped events.
            StopRecording();
            StopPlaying();
            MainForm mainForm = this.ParentForm as MainForm;
            mainForm.GoBack();
        }
        #endregion
        #endregion

        #region 对外接口方法

        /// <summary>
        /// 设置默认底部控制条中的按钮锁定状态
        /// </summary>
        public void SetMainControlBarLock(bool flag)
        {
            // Only the flag changes; images stay as they are until the next mouse event after
            // unlocking.
            mainBarLock = flag;
        }

        /// <summary>
        /// 设置默认底部控制条中的按钮可用状态
        /// </summary>
        /// <param name="flag"></param>
        public void SetMainControlBarEnabled(bool flag)
        {
            // Covers the five main buttons; goback and the volume bars keep their state.
            pb_previous.Enabled = flag;
            pb_playrecording.Enabled = flag;
            pb_start.Enabled = flag;
            pb_playsource.Enabled = flag;
            pb_next.Enabled = flag;
        }
        
        /// <summary>
        /// 设置底部控制条中的按钮可见
        /// </summary>
        /// <param name="barType"></param>
        /// <param name="flag"></param>
        public void SetButtonVisible(ControlBarTypes barType, bool flag)
        {
            // Each image button is toggled with its caption label and each volume bar with its
            // icon; values not listed do nothing.
            switch (barType)
            {
                case ControlBarTypes.Previous:
                    this.pb_previous.Visible = flag;
                    this.lb_previous.Visible = flag;
                    break;
                case ControlBarTypes.Playrecording:
                    this.pb_playrecording.Visible = flag;
                    this.lb_playrecording.Visible = flag;
                    break;
                case ControlBarTypes.Start:
                    this.pb_start.Visible = flag;
                    this.lb_start.Visible = flag;
                    break;
                case ControlBarTypes.Playsource:
                    this.pb_playsource.Visible = flag;
                    this.lb_playsource.Visible = flag;
                    break;
                case ControlBarTypes.Next:
                    this.pb_next.Visible = flag;
                    this.lb_next.Visible = flag;
                    break;
                case ControlBarTypes.Goback:
                    this.pb_goback.Visible = flag;
                    this.lb_goback.Visible = flag;
                    break;
                case ControlBarTypes.Headset:
                    this.valueBar_headset.Visible = flag;
                    this.pb_headset.Visible = flag;
                    break;
                case ControlBarTypes.Microphone:
                    this.valueBar_microphone.Visible = flag;
                    this.pb_mic.Visible = flag;
                    break;
            }
        }

        /// <summary>
        /// 设置底部控制条中的按钮可用状态
        /// </summary>
        /// <param name="barType"></param>
        /// <param name="flag"></param>
        public void SetButtonEnabled(ControlBarTypes barType, bool flag)
        {
            // Unlike SetButtonVisible, only the control itself changes and its caption label is
            // untouched; the image buttons repaint through EnabledChanged.
            switch (barType)
            {
                case ControlBarTypes.Previous:
                    this.pb_previous.Enabled = flag;
                    break;
                case ControlBarTypes.Playrecording:
                    this.pb_playrecording.Enabled = flag;
                    break;
                case ControlBarTypes.Start:
                    this.pb_start.Enabled = flag;
                    break;
                case ControlBarTypes.Playsource:
                    this.pb_playsource.Enabled = flag;
                    break;
                case ControlBarTypes.Next:
                    this.pb_next.Enabled = flag;
                    break;
                case ControlBarTypes.Goback:
                    this.pb_goback.Enabled = flag;
                    break;
                case ControlBarTypes.Headset:
                    this.valueBar_headset.Enabled = flag;
                    break;
                case ControlBarTypes.Microphone:
                    this.valueBar_microphone.Enabled = flag;
                    break;
            }
        }

        /// <summary>
        /// 重置按钮状态（听录音只负责播放）
        /// </summary>
        public void ResetPlayrecordingStatus()
        {
            // Only a playing button is reset; while disabled the Tag is cleared but the disabled
            // image stays until it is enabled again, when EnabledChanged picks the idle image.
            if(pb_playrecording.Tag.ToString() == "Playing")
            {
                pb_playrecording.Tag = "";
                if (pb_playrecording.Enabled)
                    pb_playrecording.Image = Resources.playrecording_normal;
            }
        }

        /// <summary>
        /// 重置按钮状态（播放原音只负责播放）
        /// </summary>
        public void ResetPlaysourceStatus()
        {
            if (pb_playsource.Tag.ToString() == "Playing")
            {
                pb_playsource.Tag = "";
                if (pb_playsource.Enabled)
                    pb_playsource.Image = Resources.playsource_normal;
            }
        }

        /// <summary>
        /// 重置按钮状态（录音只负责录取）
        /// </summary>
        public void ResetStartStatus()
        {
            // Idles the start button and sets state Empty whether or not it is enabled.
            pb_start.Tag = "";
            pb_start.Image = Resources.start_normal;
            ControlBarState = ControlBarStatus.Empty;
        }

        /// <summary>
        /// 重置所有按钮状态
        /// </summary>
        public void Reset()
        {
            // Stops capture and playback before clearing the queue; a PlaybackStopped that arrives
            // after the Clear sees an empty queue and raises no OnPlayingFinished.
            StopRecording();
            StopPlaying();
            playingList.Clear();
            ControlBarState = ControlBarStatus.Empty;

            //按钮状态
            pb_playrecording.Enabled = true;
            // Enabling first runs EnabledChanged with the old Tag, so a playing button shows the
            // stop image until this branch sets the idle one.
            if (pb_playrecording.Tag == "Playing")
            {
                pb_playrecording.Tag = "";
                pb_playrecording.Image = Resources.playrecording_normal;
            }

            pb_playsource.Enabled = true;
            if (pb_playsource.Tag.ToString() == "Playing")
            {
                pb_playsource.Tag = "";
                pb_playsource.Image = Resources.playsource_normal;
            }

            pb_start.Enabled = true;
            if (pb_start.Tag.ToString() == "Playing")
            {
                pb_start.Tag = "";
                pb_start.Image = Resources.start_normal;
            }
        }

        /// <summary>
        /// 设置进度条信息
        /// </summary>
        public void UpdateProgressInfo(int colorIndex, float progressValue, string info, int time)
        {
            // Invoke runs synchronously on the UI thread, so worker threads may call this but wait
            // until the labels are updated; the control's window handle must exist.
            this.Invoke(new MethodInvoker(() =>
            {
                this.pb_bar.ColorIndex = colorIndex;
                this.pb_bar.ProgressValue = progressValue;
                this.label_info.Text = info;
                this.label_time.Text = time.ToString();
                this.label_unit.Text = "秒";
                // Chains the labels left to right from current widths: info at X 212 with width
                // 101 puts time at 313, and unit right after time; unit takes the info label's Y
                // while time keeps its own.
                this.label_time.Location = new Point(label_info.Location.X + label_info.Width, label_time.Location.Y);
                this.label_unit.Location = new Point(label_time.Location.X + label_time.Width, label_info.Location.Y);
            }));
        }

        /// <summary>
        /// 清除进度条信息
        /// </summary>
        public void ResetProgressInfo()
        {
            // Same marshalling as UpdateProgressInfo; label positions are left where the last
            // update put them.
            this.Invoke(new MethodInvoker(() =>
            {
                label_info.Text = string.Empty;
                label_time.Text = string.Empty;
                label_unit.Text = string.Empty;
                pb_bar.ProgressValue = 0;
            }));
        }

        /// <summary>
        /// 更新状态信息
        /// </summary>
        /// <param name="status"></param>
        public void UpdateStatus(string status)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                label_status.Text = status;
            }));
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pb_headset;
        private System.Windows.Forms.PictureBox pb_mic;
        private ValueBar valueBar_headset;
        private ValueBar valueBar_microphone;
        private BaseProgressbar pb_bar;
        /// <summary>
        /// The recording and playback painters sit at the same location and size; initAudio and
        /// SelectWavePainter choose which one is visible.
        /// </summary>
        private AudioLibrary.Gui.WaveformPainter2 waveRecordPainter;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_info;
        private AudioLibrary.Gui.WaveformPainter3 wavePlayPainter;
        private System.Windows.Forms.PictureBox pb_previous;
        private System.Windows.Forms.PictureBox pb_playrecording;
        private System.Windows.Forms.PictureBox pb_start;
        private System.Windows.Forms.PictureBox pb_playsource;
        private System.Windows.Forms.PictureBox pb_next;
        private System.Windows.Forms.PictureBox pb_goback;
        private System.Windows.Forms.Label lb_previous;
        private System.Windows.Forms.Label lb_playrecording;
        private System.Windows.Forms.Label lb_start;
        private System.Windows.Forms.Label lb_playsource;
        private System.Windows.Forms.Label lb_next;
        private System.Windows.Forms.Label lb_goback;
        private System.Windows.Forms.Label label_status;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The output device and its stream are closed here; a running recording is
                // stopped, and waveIn_RecordingStopped releases the input device and the writer.
                closeWaveOut();
                StopRecording();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the bar at 965 × 111: volume bars on the left with range 0–255, the progress
        /// bar and the two overlapping painters in the middle, and the six image buttons anchored
        /// top-right with caption labels below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuncControlBar));
            this.pb_headset = new System.Windows.Forms.PictureBox();
            this.pb_mic = new System.Windows.Forms.PictureBox();
            this.waveRecordPainter = new AudioLibrary.Gui.WaveformPainter2();
            this.label_unit = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.label_info = new System.Windows.Forms.Label();
            this.wavePlayPainter = new AudioLibrary.Gui.WaveformPainter3();
            this.pb_previous = new System.Windows.Forms.PictureBox();
            this.pb_playrecording = new System.Windows.Forms.PictureBox();
            this.pb_start = new System.Windows.Forms.PictureBox();
            this.pb_playsource = new System.Windows.Forms.PictureBox();
            this.pb_next = new System.Windows.Forms.PictureBox();
            this.pb_goback = new System.Windows.Forms.PictureBox();
            this.lb_previous = new System.Windows.Forms.Label();
            this.lb_playrecording = new System.Windows.Forms.Label();
            this.lb_start = new System.Windows.Forms.Label();
            this.lb_playsource = new System.Windows.Forms.Label();
            this.lb_next = new System.Windows.Forms.Label();
            this.lb_goback = new System.Windows.Forms.Label();
            this.pb_bar = new BaseProgressbar();
            this.valueBar_microphone = new ValueBar();
            this.valueBar_headset = new ValueBar();
            this.label_status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_headset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_previous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_playrecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_playsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_goback)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_headset
            // 
            this.pb_headset.Image = Resources.test_headset;
            this.pb_headset.Location = new System.Drawing.Point(23, 27);
            this.pb_headset.Name = "pb_headset";
            this.pb_headset.Size = new System.Drawing.Size(22, 23);
            this.pb_headset.TabIndex = 0;
            this.pb_headset.TabStop = false;
            // 
            // pb_mic
            // 
            this.pb_mic.Image = Resources.test_mic;
            this.pb_mic.Location = new System.Drawing.Point(23, 71);
            this.pb_mic.Name = "pb_mic";
            this.pb_mic.Size = new System.Drawing.Size(22, 23);
            this.pb_mic.TabIndex = 1;
            this.pb_mic.TabStop = false;
            // 
            // waveRecordPainter
            // 
            this.waveRecordPainter.BackColor = System.Drawing.Color.Black;
            this.waveRecordPainter.ForeColor = System.Drawing.Color.Green;
            this.waveRecordPainter.LeftToRight = true;
            this.waveRecordPainter.LinePos = 0.33F;
            this.waveRecordPainter.Location = new System.Drawing.Point(192, 51);
            this.waveRecordPainter.Name = "waveRecordPainter";
            this.waveRecordPainter.Size = new System.Drawing.Size(200, 54);
            this.waveRecordPainter.TabIndex = 112;
            this.waveRecordPainter.Text = "waveRecordPainter";
            // 
            // label_unit
            // 
            this.label_unit.AutoSize = true;
            this.label_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_unit.Location = new System.Drawing.Point(348, 29);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(17, 12);
            this.label_unit.TabIndex = 115;
            this.label_unit.Text = "秒";
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.BackColor = System.Drawing.Color.Transparent;
            this.label_time.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_time.ForeColor = System.Drawing.Color.Red;
            this.label_time.Location = new System.Drawing.Point(312, 24);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(31, 19);
            this.label_time.TabIndex = 114;
            this.label_time.Text = "30";
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.BackColor = System.Drawing.Color.Transparent;
            this.label_info.Location = new System.Drawing.Point(212, 29);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(101, 12);
            this.label_info.TabIndex = 113;
            this.label_info.Text = "准备答题倒计时：";
            // 
            // wavePlayPainter
            // 
            this.wavePlayPainter.AllowControl = false;
            this.wavePlayPainter.BackColor = System.Drawing.Color.Black;
            this.wavePlayPainter.ForeColor = System.Drawing.Color.Green;
            this.wavePlayPainter.Location = new System.Drawing.Point(192, 51);
            this.wavePlayPainter.Name = "wavePlayPainter";
            this.wavePlayPainter.ShowWaveGraph = false;
            this.wavePlayPainter.Size = new System.Drawing.Size(200, 54);
            this.wavePlayPainter.TabIndex = 116;
            this.wavePlayPainter.Text = "wavePlayPainter";
            // 
            // pb_previous
            // 
            this.pb_previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_previous.Image = Resources.previous_normal;
            this.pb_previous.Location = new System.Drawing.Point(422, 19);
            this.pb_previous.Name = "pb_previous";
            this.pb_previous.Size = new System.Drawing.Size(56, 56);
            this.pb_previous.TabIndex = 117;
            this.pb_previous.TabStop = false;
            // 
            // pb_playrecording
            // 
            this.pb_playrecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_playrecording.Image = Resources.playrecording_normal;
            this.pb_playrecording.Location = new System.Drawing.Point(498, 5);
            this.pb_playrecording.Name = "pb_playrecording";
            this.pb_playrecording.Size = new System.Drawing.Size(84, 84);
            this.pb_playrecording.TabIndex = 118;
            this.pb_playrecording.TabStop = false;
            // 
            // pb_start
            // 
            this.pb_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_start.Image = Resources.start_normal;
            this.pb_start.Location = new System.Drawing.Point(588, 5);
            this.pb_start.Name = "pb_start";
            this.pb_start.Size = new System.Drawing.Size(84, 84);
            this.pb_start.TabIndex = 119;
            this.pb_start.TabStop = false;
            // 
            // pb_playsource
            // 
            this.pb_playsource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_playsource.Image = Resources.playsource_normal;
            this.pb_playsource.Location = new System.Drawing.Point(678, 5);
            this.pb_playsource.Name = "pb_playsource";
            this.pb_playsource.Size = new System.Drawing.Size(84, 84);
            this.pb_playsource.TabIndex = 120;
            this.pb_playsource.TabStop = false;
            // 
            // pb_next
            // 
            this.pb_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_next.Image = Resources.next_normal;
            this.pb_next.Location = new System.Drawing.Point(782, 19);
            this.pb_next.Name = "pb_next";
            this.pb_next.Size = new System.Drawing.Size(56, 56);
            this.pb_next.TabIndex = 121;
            this.pb_next.TabStop = false;
            // 
            // pb_goback
            // 
            this.pb_goback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_goback.Image = Resources.goback_normal;
            this.pb_goback.Location = new System.Drawing.Point(886, 33);
            this.pb_goback.Name = "pb_goback";
            this.pb_goback.Size = new System.Drawing.Size(66, 29);
            this.pb_goback.TabIndex = 122;
            this.pb_goback.TabStop = false;
            // 
            // lb_previous
            // 
            this.lb_previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_previous.AutoSize = true;
            this.lb_previous.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_previous.Location = new System.Drawing.Point(430, 93);
            this.lb_previous.Name = "lb_previous";
            this.lb_previous.Size = new System.Drawing.Size(41, 12);
            this.lb_previous.TabIndex = 123;
            this.lb_previous.Text = "上一题";
            // 
            // lb_playrecording
            // 
            this.lb_playrecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_playrecording.AutoSize = true;
            this.lb_playrecording.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_playrecording.Location = new System.Drawing.Point(520, 93);
            this.lb_playrecording.Name = "lb_playrecording";
            this.lb_playrecording.Size = new System.Drawing.Size(41, 12);
            this.lb_playrecording.TabIndex = 123;
            this.lb_playrecording.Text = "听录音";
            // 
            // lb_start
            // 
            this.lb_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_start.AutoSize = true;
            this.lb_start.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_start.Location = new System.Drawing.Point(604, 93);
            this.lb_start.Name = "lb_start";
            this.lb_start.Size = new System.Drawing.Size(53, 12);
            this.lb_start.TabIndex = 123;
            this.lb_start.Text = "开始录音";
            // 
            // lb_playsource
            // 
            this.lb_playsource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_playsource.AutoSize = true;
            this.lb_playsource.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_playsource.Location = new System.Drawing.Point(694, 93);
            this.lb_playsource.Name = "lb_playsource";
            this.lb_playsource.Size = new System.Drawing.Size(53, 12);
            this.lb_playsource.TabIndex = 123;
            this.lb_playsource.Text = "播放原音";
            // 
            // lb_next
            // 
            this.lb_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_next.AutoSize = true;
            this.lb_next.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_next.Location = new System.Drawing.Point(790, 93);
            this.lb_next.Name = "lb_next";
            this.lb_next.Size = new System.Drawing.Size(41, 12);
            this.lb_next.TabIndex = 123;
            this.lb_next.Text = "下一题";
            // 
            // lb_goback
            // 
            this.lb_goback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_goback.AutoSize = true;
            this.lb_goback.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_goback.Location = new System.Drawing.Point(905, 93);
            this.lb_goback.Name = "lb_goback";
            this.lb_goback.Size = new System.Drawing.Size(29, 12);
            this.lb_goback.TabIndex = 123;
            this.lb_goback.Text = "返回";
            // 
            // pb_bar
            // 
            this.pb_bar.AllowDrop = true;
            this.pb_bar.ColorIndex = 0;
            this.pb_bar.Location = new System.Drawing.Point(192, 10);
            this.pb_bar.Name = "pb_bar";
            this.pb_bar.ParentBackColor = System.Drawing.Color.White;
            this.pb_bar.ParentBackImage = ((System.Drawing.Image)(resources.GetObject("pb_bar.ParentBackImage")));
            this.pb_bar.ProgressValue = 0F;
            this.pb_bar.Size = new System.Drawing.Size(200, 11);
            this.pb_bar.TabIndex = 4;
            // 
            // valueBar_microphone
            // 
            this.valueBar_microphone.EmptyColor = System.Drawing.Color.White;
            this.valueBar_microphone.Location = new System.Drawing.Point(50, 77);
            this.valueBar_microphone.MaxValue = 255;
            this.valueBar_microphone.MinValue = 0;
            this.valueBar_microphone.Name = "valueBar_microphone";
            this.valueBar_microphone.ParentBackColor = System.Drawing.Color.White;
            this.valueBar_microphone.ParentBackImage = ((System.Drawing.Image)(resources.GetObject("valueBar_microphone.ParentBackImage")));
            this.valueBar_microphone.Size = new System.Drawing.Size(100, 17);
            this.valueBar_microphone.TabIndex = 3;
            this.valueBar_microphone.Value = 0;
            this.valueBar_microphone.ValueColor = System.Drawing.Color.LightBlue;
            // 
            // valueBar_headset
            // 
            this.valueBar_headset.EmptyColor = System.Drawing.Color.White;
            this.valueBar_headset.Location = new System.Drawing.Point(50, 33);
            this.valueBar_headset.MaxValue = 255;
            this.valueBar_headset.MinValue = 0;
            this.valueBar_headset.Name = "valueBar_headset";
            this.valueBar_headset.ParentBackColor = System.Drawing.Color.White;
            this.valueBar_headset.ParentBackImage = ((System.Drawing.Image)(resources.GetObject("valueBar_headset.ParentBackImage")));
            this.valueBar_headset.Size = new System.Drawing.Size(100, 17);
            this.valueBar_headset.TabIndex = 2;
            this.valueBar_headset.Value = 0;
            this.valueBar_headset.ValueColor = System.Drawing.Color.LightBlue;
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Location = new System.Drawing.Point(8, 8);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(71, 12);
            this.label_status.TabIndex = 124;
            this.label_status.Text = "正在加载...";
            // 
            // FuncControlBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Resources.win_toolbar_bg;
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.lb_goback);
            this.Controls.Add(this.lb_next);
            this.Controls.Add(this.lb_playsource);
            this.Controls.Add(this.lb_start);
            this.Controls.Add(this.lb_playrecording);
            this.Controls.Add(this.lb_previous);
            this.Controls.Add(this.pb_goback);
            this.Controls.Add(this.pb_next);
            this.Controls.Add(this.pb_playsource);
            this.Controls.Add(this.pb_start);
            this.Controls.Add(this.pb_playrecording);
            this.Controls.Add(this.pb_previous);
            this.Controls.Add(this.wavePlayPainter);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.label_time);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.waveRecordPainter);
            this.Controls.Add(this.pb_bar);
            this.Controls.Add(this.valueBar_microphone);
            this.Controls.Add(this.valueBar_headset);
            this.Controls.Add(this.pb_mic);
            this.Controls.Add(this.pb_headset);
            this.Name = "FuncControlBar";
            this.Size = new System.Drawing.Size(965, 111);
            ((System.ComponentModel.ISupportInitialize)(this.pb_headset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_previous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_playrecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_playsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_goback)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
