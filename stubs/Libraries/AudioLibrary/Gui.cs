// Stand-in for the maker's waveform controls (not to be had).
using System;
using System.Windows.Forms;

namespace AudioLibrary.Gui
{
    public delegate void SetPaused();
    public delegate void SetProgress(double currentTime);
    public delegate void SoundTestPassed();

    public class WaveformPainter2 : Control
    {
        public bool LeftToRight { get; set; }
        public float LinePos { get; set; }
        public event SoundTestPassed OnSoundTestPassed;
        public void AddMax(float maxSample) { throw new NotImplementedException("WaveformPainter2 not written yet"); }
        public void ClearSamples() { }
    }

    public class WaveformPainter3 : Control
    {
        public bool AllowControl { get; set; }
        public bool ShowWaveGraph { get; set; }
        public event SetPaused OnSetPaused;
        public event SetProgress OnSetProgress;
        public void SetData(short[] sampleData, double totalTime) { throw new NotImplementedException("WaveformPainter3 not written yet"); }
        public void SetCurrentTime(double currentTime) { throw new NotImplementedException("WaveformPainter3 not written yet"); }
        public void Clear() { }
    }
}
