/*
 * These xUnit tests drive the client's FuncControlBar and DeviceTest controls, each inside a Form
 * that is shown. The first two tests count the bar's playback and recording events. The third
 * checks that pb_start is disabled while the DeviceTest source plays and enabled again after it
 * ends. The last checks that a headset volume set on one bar is the starting value of a new bar.
 * Tone and TempFile build the input audio and the temporary paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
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
            // The sample count is truncated, so 0.3 s gives 6615 samples and a buffer of 13230
            // bytes, two bytes per 16-bit sample.
            int samples = (int)(22050 * seconds);
            byte[] pcm = new byte[samples * 2];
            for (int i = 0; i < samples; i++)
            {
                // Amplitude scales the full 16-bit range, so 0.5 gives peaks near 16383; at 22050
                // samples per second one 440 Hz cycle spans about 50 samples.
                short value = (short)(amplitude * 32767 * Math.Sin(2 * Math.PI * 440 * i / 22050));
                // The samples are written little-endian, low byte first, as WAV PCM expects. The
                // byte cast keeps the low 8 bits, and the arithmetic shift keeps the sign in the
                // high byte, so -1 becomes 0xFF, 0xFF.
                pcm[2 * i] = (byte)value;
                pcm[2 * i + 1] = (byte)(value >> 8);
            }
            return pcm;
        }

        internal static string TempFile(string extension)
        {
            // Only a path is made here, nothing is created on disk. The "N" format gives 32 hex
            // digits without dashes, so each call yields a fresh name.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [Fact]
        public void PlayingQueueReportsEachFinishedAudioType()
        {
            string file = TempFile(".wav");
            // The format must match Tone: 22050 Hz, 16-bit, mono. Disposing the writer completes
            // the WAV header before the file is played.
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
                // The second playback starts only after the first one has reported its finish.
                // This keeps the two events from overlapping, so the list checked below follows
                // the starting order.
                Ui.Pump(() => finished.Count == 1);
                bar.StartPlaying(file, AudioTypes.Recording);
                Ui.Pump(() => finished.Count == 2);

                Assert.Equal(new List<AudioTypes> { AudioTypes.SourceAudio, AudioTypes.Recording }, finished);
            }
        }

        [Fact]
        public void RecordingThatCannotOpenItsFileFailsAndTheNextStartRecords()
        {
            using (var form = new Form())
            {
                var bar = new FuncControlBar();
                form.Controls.Add(bar);
                form.Show();
                int failed = 0, started = 0, finished = 0;
                bar.OnRecordingFailed += () => failed++;
                bar.OnRecordingStarted += () => started++;
                bar.OnRecordingFinished += () => finished++;

                // TempFile("") names a folder that is never created, so a.mp3 inside it cannot be
                // opened. The failure count is asserted at once, with no waiting, so the failure
                // must be reported during the call.
                bar.StartRecording(Path.Combine(TempFile(""), "a.mp3"));
                Assert.Equal(1, failed);

                // This temporary file sits directly in the temp folder, which exists. The started
                // event is expected during the call, while the finished event is waited for only
                // after StopRecording.
                bar.StartRecording(TempFile(".mp3"));
                Assert.Equal(1, started);
                bar.StopRecording();
                Ui.Pump(() => finished == 1);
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
                // Right after the click, while the source is still playing, pb_start must be
                // disabled. The test then waits for the finish event and expects pb_start enabled
                // again.
                Assert.False(Ui.Find<PictureBox>(bar, "pb_start").Enabled);
                Ui.Pump(() => finished.Count == 1, 30);

                Assert.Equal(AudioTypes.SourceAudio, finished[0]);
                Assert.True(Ui.Find<PictureBox>(bar, "pb_start").Enabled);
            }
        }

        [Fact]
        public void HeadsetVolumeSetOnOneControlBarIsWhereTheNextStarts()
        {
            using (var form = new Form { Tag = "Root" })
            {
                var bar = new FuncControlBar();
                form.Controls.Add(bar);
                form.Show();
                ValueBar headset = Ui.Find<ValueBar>(bar, "valueBar_headset");
                int before = headset.Value;

                // OnMouseDown is not public, so it is invoked through reflection with a synthetic
                // left click. The x position is 10 px from the right edge when the value is below
                // 128 and 10 px from the left edge otherwise, so the click lands on the side that
                // changes the value.
                typeof(ValueBar).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(headset, new object[] { new MouseEventArgs(MouseButtons.Left, 1, before < 128 ? headset.Width - 10 : 10, 5, 0) });
                Assert.NotEqual(before, headset.Value);

                // This FuncControlBar is new and never added to a form. It must still start at the
                // value just set on the other bar, so the headset setting outlives the bar it was
                // set on.
                Assert.Equal(headset.Value, Ui.Find<ValueBar>(new FuncControlBar(), "valueBar_headset").Value);
            }
        }
    }
}
