// Stand-in for the maker's waveform controls (not to be had): the recording level painter,
// which also decides whether the sound test passed, and the playback wave with click-to-seek.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AudioLibrary.Gui
{
    public delegate void SetPaused();
    public delegate void SetProgress(double currentTime);
    public delegate void SoundTestPassed();

    /// <summary>
    /// 录音电平波形；连续收到足够多的有声电平时引发一次OnSoundTestPassed
    /// </summary>
    public class WaveformPainter2 : Control
    {
        /// <summary>有声电平的下限</summary>
        public const float VoiceLevel = 0.1f;
        /// <summary>判定通过所需的有声点数(每点100毫秒)</summary>
        public const int VoicePoints = 5;

        private readonly List<float> samples = new List<float>();
        private int voicePoints;
        private bool passed;

        public WaveformPainter2()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            LinePos = 0.5f;
        }

        /// <summary>新点从左侧进入</summary>
        public bool LeftToRight { get; set; }
        /// <summary>基线位置(高度的比例)</summary>
        public float LinePos { get; set; }
        public event SoundTestPassed OnSoundTestPassed;

        /// <summary>
        /// 加入一个峰值(0-1)
        /// </summary>
        public void AddMax(float maxSample)
        {
            samples.Add(maxSample);
            if (samples.Count > Math.Max(1, Width))
            {
                samples.RemoveAt(0);
            }
            voicePoints = maxSample >= VoiceLevel ? voicePoints + 1 : voicePoints;
            if (!passed && voicePoints >= VoicePoints)
            {
                passed = true;
                if (OnSoundTestPassed != null)
                {
                    OnSoundTestPassed();
                }
            }
            Invalidate();
        }

        /// <summary>
        /// 清除波形，重新开始判定
        /// </summary>
        public void ClearSamples()
        {
            samples.Clear();
            voicePoints = 0;
            passed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int baseLine = (int)(Height * LinePos);
            using (Pen pen = new Pen(ForeColor))
            {
                e.Graphics.DrawLine(pen, 0, baseLine, Width, baseLine);
                for (int i = 0; i < samples.Count; i++)
                {
                    int x = LeftToRight ? samples.Count - 1 - i : Width - samples.Count + i;
                    float level = Math.Min(1f, Math.Abs(samples[i]));
                    e.Graphics.DrawLine(pen, x, baseLine - level * baseLine, x, baseLine + level * (Height - baseLine));
                }
            }
        }
    }

    /// <summary>
    /// 播放波形与进度；可点击定位
    /// </summary>
    public class WaveformPainter3 : Control
    {
        private short[] sampleData;
        private double totalTime;
        private double currentTime;

        public WaveformPainter3()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            ShowWaveGraph = true;
        }

        /// <summary>允许点击定位</summary>
        public bool AllowControl { get; set; }
        /// <summary>显示波形(否则只显示进度)</summary>
        public bool ShowWaveGraph { get; set; }
        public event SetPaused OnSetPaused;
        public event SetProgress OnSetProgress;

        /// <summary>
        /// 设置波形数据与总时长(毫秒)
        /// </summary>
        public void SetData(short[] sampleData, double totalTime)
        {
            this.sampleData = sampleData;
            this.totalTime = totalTime;
            currentTime = 0;
            Invalidate();
        }

        /// <summary>
        /// 设置当前播放时间(毫秒)，可从播放线程调用
        /// </summary>
        public void SetCurrentTime(double currentTime)
        {
            this.currentTime = currentTime;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        /// <summary>
        /// 清除波形与进度
        /// </summary>
        public void Clear()
        {
            sampleData = null;
            totalTime = currentTime = 0;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (AllowControl && totalTime > 0 && OnSetPaused != null)
            {
                OnSetPaused();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (AllowControl && totalTime > 0 && OnSetProgress != null)
            {
                OnSetProgress(Math.Max(0, Math.Min(1, (double)e.X / Width)) * totalTime);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int middle = Height / 2;
            using (Pen pen = new Pen(ForeColor))
            {
                if (ShowWaveGraph && sampleData != null && sampleData.Length > 0)
                {
                    int perPixel = Math.Max(1, sampleData.Length / Math.Max(1, Width));
                    for (int x = 0; x < Width && x * perPixel < sampleData.Length; x++)
                    {
                        int peak = 0;
                        for (int i = x * perPixel; i < Math.Min(sampleData.Length, (x + 1) * perPixel); i++)
                        {
                            peak = Math.Max(peak, Math.Abs((int)sampleData[i]));
                        }
                        float level = peak / 32768f * middle;
                        e.Graphics.DrawLine(pen, x, middle - level, x, middle + level);
                    }
                }
                if (totalTime > 0)
                {
                    int position = (int)(Width * Math.Min(1, currentTime / totalTime));
                    e.Graphics.DrawLine(Pens.Red, position, 0, position, Height);
                }
            }
        }
    }
}
