/*
 * Plays one audio file at a time through NAudio: play() first releases whatever the previous call
 * opened, then opens FileName as a wave stream and starts an output device on it. The device and
 * stream fields are the only state, and StopT() releases both.
 */
using System;
using AudioLibrary.Wave;
using AudioLibrary.Wave.Plugin;
using NAudio.Wave;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 单个音频文件播放器
    /// </summary>
    public class MciUtil
    {
        private IWavePlayer waveOut;
        private WaveStream waveStream;

        /// <summary>
        /// 音频文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 播放
        /// </summary>
        public void play()
        {
            // Releasing the previous device and stream first means repeated play() calls never
            // leave two outputs running.
            StopT();
            waveStream = WaveFactory.CreateWaveStream(FileName);
            if (waveStream == null)
            {
                throw new InvalidOperationException("无效的音频文件格式");
            }
            waveOut = WaveOutPlugin.CreateWaveOutDevice(300, WaveCallbackStrategy.Event, 0);
            // Init must come before Play so the device has the stream to read from.
            waveOut.Init(waveStream);
            waveOut.Play();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void StopT()
        {
            if (waveOut != null)
            {
                waveOut.Dispose();
                // Nulling each field after disposing it makes a second StopT() call do nothing.
                waveOut = null;
            }
            if (waveStream != null)
            {
                waveStream.Dispose();
                waveStream = null;
            }
        }
    }
}
