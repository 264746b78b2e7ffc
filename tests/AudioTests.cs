using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AudioLibrary.Gui;
using AudioLibrary.Transform.Lame;
using AudioLibrary.Transform.mp3;
using AudioLibrary.Wave;
using MockExamClient.Modules.Common;
using NAudio.Wave;
using Xunit;

namespace MockExamClient.Tests
{
    public class AudioTests
    {
        /// <summary>A 440 Hz tone of the given length, 22050 Hz 16-bit mono.</summary>
        internal static byte[] Tone(double seconds, double amplitude)
        {
            int samples = (int)(22050 * seconds);
            byte[] pcm = new byte[samples * 2];
            for (int i = 0; i < samples; i++)
            {
                short value = (short)(amplitude * 32767 * Math.Sin(2 * Math.PI * 440 * i / 22050));
                pcm[2 * i] = (byte)value;
                pcm[2 * i + 1] = (byte)(value >> 8);
            }
            return pcm;
        }

        internal static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [Fact]
        public void Mp3WriterOutputDecodesBackToTheRecordedLength()
        {
            string file = TempFile(".mp3");
            var format = new AudioLibrary.Transform.mmedia.WaveFormat(22050, 16, 1);
            byte[] pcm = Tone(2, 0.5);
            using (var writer = new Mp3Writer(new FileStream(file, FileMode.Create), format, new BE_CONFIG(format, 64)))
            {
                writer.Write(pcm, 0, pcm.Length / 2);
                Assert.NotEmpty(writer.GetCompressData());
                writer.Write(pcm, pcm.Length / 2, pcm.Length / 2);
            }

            using (WaveStream stream = WaveFactory.CreateWaveStream(file))
            {
                Assert.Equal(22050, stream.WaveFormat.SampleRate);
                Assert.InRange(stream.TotalTime.TotalSeconds, 1.95, 2.2);
            }
            Assert.Null(WaveFactory.CreateWaveStream(TempFile(".ogg")));
        }

        [Fact]
        public void RecordPainterPassesOnAVoiceAndNotOnSilence()
        {
            var painter = new WaveformPainter2();
            int passed = 0;
            painter.OnSoundTestPassed += () => passed++;

            for (int i = 0; i < 50; i++)
            {
                painter.AddMax(0.01f);
            }
            Assert.Equal(0, passed);
            for (int i = 0; i < 20; i++)
            {
                painter.AddMax(i % 2 == 0 ? 0.6f : 0.02f);
            }
            Assert.Equal(1, passed);
        }

        [Fact]
        public void PlayingQueueReportsEachFinishedAudioType()
        {
            string file = TempFile(".wav");
            using (var writer = new WaveFileWriter(file, new NAudio.Wave.WaveFormat(22050, 16, 1)))
            {
                byte[] pcm = Tone(0.3, 0.5);
                writer.Write(pcm, 0, pcm.Length);
            }
            using (var form = new Form { Tag = "Root" })
            {
                var bar = new FuncControlBar();
                form.Controls.Add(bar);
                form.Show();
                var finished = new List<AudioTypes>();
                bar.OnPlayingFinished += audioType => finished.Add(audioType);

                bar.StartPlaying(file, AudioTypes.SourceAudio);
                Ui.Pump(() => finished.Count == 1);
                bar.StartPlaying(file, AudioTypes.Recording);
                Ui.Pump(() => finished.Count == 2);

                Assert.Equal(new List<AudioTypes> { AudioTypes.SourceAudio, AudioTypes.Recording }, finished);
            }
        }

        [Fact]
        public void DeviceTestPlaysItsSourceToTheEndAndGivesStartBack()
        {
            using (var form = new Form { Tag = "Root" })
            {
                var deviceTest = new MockExamClient.Modules.Controls.DeviceTest();
                form.Controls.Add(deviceTest);
                form.Show();
                var bar = Ui.Find<FuncControlBar>(deviceTest);
                var finished = new List<AudioTypes>();
                bar.OnPlayingFinished += audioType => finished.Add(audioType);

                Ui.Click(Ui.Find<PictureBox>(bar, "pb_playsource"));
                Assert.False(Ui.Find<PictureBox>(bar, "pb_start").Enabled);
                Ui.Pump(() => finished.Count == 1, 30);

                Assert.Equal(AudioTypes.SourceAudio, finished[0]);
                Assert.True(Ui.Find<PictureBox>(bar, "pb_start").Enabled);
            }
        }
    }
}
