// Stand-in for the maker's AudioLibrary additions to NAudio (not to be had).
using System;
using NAudio.Wave;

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

    public class WaveFactory
    {
        public static WaveStream CreateWaveStream(byte[] data, string fileExtension) { throw new NotImplementedException("WaveFactory not written yet"); }
        public static WaveStream CreateWaveStream(string fileName) { throw new NotImplementedException("WaveFactory not written yet"); }
        public static void SetVolume(int volume) { throw new NotImplementedException("WaveFactory not written yet"); }
        public static void GetVolume(ref int leftVolume, ref int rightVolume) { throw new NotImplementedException("WaveFactory not written yet"); }
    }

    public class WaveInEvent : IWaveIn
    {
        public static int DeviceCount { get { throw new NotImplementedException("WaveInEvent not written yet"); } }
        public WaveFormat WaveFormat { get; set; }
        public bool IsRecording { get; private set; }
        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;
        public void StartRecording() { throw new NotImplementedException("WaveInEvent not written yet"); }
        public void StopRecording() { throw new NotImplementedException("WaveInEvent not written yet"); }
        public void Dispose() { }
    }
}

namespace AudioLibrary.Wave.Plugin
{
    public class WaveOutPlugin
    {
        public static bool IsAvailable { get { throw new NotImplementedException("WaveOutPlugin not written yet"); } }
        public static IWavePlayer CreateWaveOutDevice(int desiredLatency, WaveCallbackStrategy strategy, int deviceNumber) { throw new NotImplementedException("WaveOutPlugin not written yet"); }
    }
}
