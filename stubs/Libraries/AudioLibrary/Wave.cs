// Stand-in for the maker's AudioLibrary additions to NAudio (not to be had): the wave factory,
// the output plugin and the microphone. The audio work is NAudio.Core's and NLayer's; there is
// no sound hardware here, so the output device pulls its provider at real-time pace and
// discards the samples, and the microphone delivers a WAV file (MOCKEXAM_MICROPHONE, default
// Resources/test.wav next to the program) at real-time pace, then silence until stopped.
using System;
using System.IO;
using System.Threading;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace AudioLibrary.Wave
{
    /// <summary>
    /// 回调方式
    /// </summary>
    public enum WaveCallbackStrategy
    {
        FunctionCallback,
        NewWindow,
        ExistingWindow,
        Event
    }

    /// <summary>
    /// 录音设备：NAudio的IWaveIn加上IsRecording
    /// </summary>
    public interface IWaveIn : NAudio.Wave.IWaveIn
    {
        bool IsRecording { get; }
    }

    /// <summary>
    /// 音频流工厂与设备音量
    /// </summary>
    public class WaveFactory
    {
        private static int volume = 255;

        /// <summary>
        /// 从内存数据创建音频流；不支持的格式返回null
        /// </summary>
        public static WaveStream CreateWaveStream(byte[] data, string fileExtension)
        {
            return create(() => new MemoryStream(data), fileExtension);
        }

        /// <summary>
        /// 从文件创建音频流；不支持的格式返回null
        /// </summary>
        public static WaveStream CreateWaveStream(string fileName)
        {
            return create(() => File.OpenRead(fileName), Path.GetExtension(fileName));
        }

        /// <summary>
        /// 设置输出音量(0-255)
        /// </summary>
        public static void SetVolume(int volume)
        {
            WaveFactory.volume = Math.Max(0, Math.Min(255, volume));
        }

        /// <summary>
        /// 读取输出音量(0-255)
        /// </summary>
        public static void GetVolume(ref int leftVolume, ref int rightVolume)
        {
            leftVolume = rightVolume = volume;
        }

        /// <summary>Opens the stream only for a format it can read.</summary>
        private static WaveStream create(Func<Stream> open, string fileExtension)
        {
            switch ((fileExtension ?? "").TrimStart('.').ToLowerInvariant())
            {
                case "wav":
                    return new WaveFileReader(open());
                case "mp3":
                    return new Mp3WaveStream(open());
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// MP3流，经NLayer解码为16位PCM
    /// </summary>
    public class Mp3WaveStream : WaveStream
    {
        private readonly NLayer.MpegFile mpegFile;
        private readonly WaveFormat waveFormat;
        private float[] samples = new float[0];

        public Mp3WaveStream(Stream stream)
        {
            mpegFile = new NLayer.MpegFile(stream);
            waveFormat = new WaveFormat(mpegFile.SampleRate, 16, mpegFile.Channels);
        }

        public override WaveFormat WaveFormat { get { return waveFormat; } }

        /// <summary>NLayer counts positions in bytes of 32-bit samples; here they are 16-bit.</summary>
        public override long Length { get { return mpegFile.Length / 2; } }

        public override long Position
        {
            get { return mpegFile.Position / 2; }
            set { mpegFile.Position = value * 2; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int wanted = count / 2;
            if (samples.Length < wanted)
            {
                samples = new float[wanted];
            }
            int read = mpegFile.ReadSamples(samples, 0, wanted);
            for (int i = 0; i < read; i++)
            {
                short value = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, samples[i] * 32767f));
                buffer[offset + 2 * i] = (byte)value;
                buffer[offset + 2 * i + 1] = (byte)(value >> 8);
            }
            return read * 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mpegFile.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 麦克风替身：按实时节奏送出WAV文件的内容，之后送静音，直到停止
    /// </summary>
    public class WaveInEvent : IWaveIn
    {
        /// <summary>
        /// 输入设备数
        /// </summary>
        public static int DeviceCount { get { return 1; } }

        public WaveFormat WaveFormat { get; set; }
        public bool IsRecording { get; private set; }
        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;

        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private volatile bool stopRequested;

        public WaveInEvent()
        {
            WaveFormat = new WaveFormat(8000, 16, 1);
        }

        public static string SourceFileName
        {
            get
            {
                return Environment.GetEnvironmentVariable("MOCKEXAM_MICROPHONE")
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "test.wav");
            }
        }

        public void StartRecording()
        {
            if (IsRecording)
            {
                throw new InvalidOperationException("Already recording");
            }
            IsRecording = true;
            stopRequested = false;
            Thread thread = new Thread(record);
            thread.IsBackground = true;
            thread.Start();
        }

        public void StopRecording()
        {
            stopRequested = true;
        }

        private void record()
        {
            Exception error = null;
            try
            {
                using (WaveFileReader reader = new WaveFileReader(SourceFileName))
                {
                    IWaveProvider source = convert(reader.ToSampleProvider());
                    byte[] buffer = new byte[WaveFormat.AverageBytesPerSecond / 10];
                    DateTime next = DateTime.UtcNow;
                    while (!stopRequested)
                    {
                        int read = source.Read(buffer, 0, buffer.Length);
                        Array.Clear(buffer, read, buffer.Length - read);
                        next = next.AddMilliseconds(100);
                        TimeSpan wait = next - DateTime.UtcNow;
                        if (wait > TimeSpan.Zero)
                        {
                            Thread.Sleep(wait);
                        }
                        if (DataAvailable != null)
                        {
                            byte[] copy = (byte[])buffer.Clone();
                            DataAvailable(this, new WaveInEventArgs(copy, copy.Length));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            IsRecording = false;
            raise(RecordingStopped, new StoppedEventArgs(error), context, this);
        }

        /// <summary>Resamples and mixes the file to the requested format.</summary>
        private IWaveProvider convert(ISampleProvider samples)
        {
            if (samples.WaveFormat.Channels == 2 && WaveFormat.Channels == 1)
            {
                samples = new StereoToMonoSampleProvider(samples);
            }
            else if (samples.WaveFormat.Channels == 1 && WaveFormat.Channels == 2)
            {
                samples = new MonoToStereoSampleProvider(samples);
            }
            if (samples.WaveFormat.SampleRate != WaveFormat.SampleRate)
            {
                samples = new WdlResamplingSampleProvider(samples, WaveFormat.SampleRate);
            }
            return new SampleToWaveProvider16(samples);
        }

        internal static void raise(EventHandler<StoppedEventArgs> handler, StoppedEventArgs e, SynchronizationContext context, object sender)
        {
            if (handler == null)
            {
                return;
            }
            if (context == null)
            {
                handler(sender, e);
            }
            else
            {
                context.Post(state => handler(sender, e), null);
            }
        }

        public void Dispose()
        {
            stopRequested = true;
        }
    }
}

namespace AudioLibrary.Wave.Plugin
{
    /// <summary>
    /// 输出设备插件
    /// </summary>
    public class WaveOutPlugin
    {
        /// <summary>
        /// 是否有可用的输出设备
        /// </summary>
        public static bool IsAvailable { get { return true; } }

        /// <summary>
        /// 创建输出设备
        /// </summary>
        public static IWavePlayer CreateWaveOutDevice(int desiredLatency, WaveCallbackStrategy strategy, int deviceNumber)
        {
            return new WaveOutDevice(desiredLatency);
        }
    }

    /// <summary>
    /// 输出设备替身：按实时节奏读取并丢弃样本，读完或停止时引发PlaybackStopped
    /// </summary>
    public class WaveOutDevice : IWavePlayer
    {
        private readonly int latency;
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private IWaveProvider provider;
        private Thread thread;
        private volatile PlaybackState playbackState = PlaybackState.Stopped;

        public WaveOutDevice(int latency)
        {
            this.latency = Math.Max(10, latency);
            Volume = 1f;
        }

        public float Volume { get; set; }
        public PlaybackState PlaybackState { get { return playbackState; } }
        public WaveFormat OutputWaveFormat { get { return provider == null ? null : provider.WaveFormat; } }
        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        public void Play()
        {
            if (provider == null)
            {
                throw new InvalidOperationException("Must call Init first");
            }
            PlaybackState previous = playbackState;
            playbackState = PlaybackState.Playing;
            if (previous == PlaybackState.Stopped)
            {
                thread = new Thread(play);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Pause()
        {
            if (playbackState == PlaybackState.Playing)
            {
                playbackState = PlaybackState.Paused;
            }
        }

        public void Stop()
        {
            if (playbackState != PlaybackState.Stopped)
            {
                playbackState = PlaybackState.Stopped;
                if (thread != null && thread != Thread.CurrentThread)
                {
                    thread.Join();
                }
            }
        }

        private void play()
        {
            Exception error = null;
            try
            {
                byte[] buffer = new byte[Math.Max(provider.WaveFormat.BlockAlign, provider.WaveFormat.AverageBytesPerSecond * latency / 1000 / provider.WaveFormat.BlockAlign * provider.WaveFormat.BlockAlign)];
                while (playbackState != PlaybackState.Stopped)
                {
                    if (playbackState == PlaybackState.Paused)
                    {
                        Thread.Sleep(latency);
                        continue;
                    }
                    int read = provider.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                    {
                        break;
                    }
                    Thread.Sleep(read * 1000 / provider.WaveFormat.AverageBytesPerSecond);
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            playbackState = PlaybackState.Stopped;
            WaveInEvent.raise(PlaybackStopped, new StoppedEventArgs(error), context, this);
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
