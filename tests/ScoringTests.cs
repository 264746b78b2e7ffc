/*
 * Tests recording scoring both end to end and at the level of reply handling. The first test
 * copies a bundled wav, writes a silent wav to a temp file, uploads both and opens the
 * upload-waiting screen in the main window. It then waits until every upload bar reports
 * completion and the training score screen appears, and checks that the scores were stored in
 * history. The second test passes hand-made ReturnScore packages straight to UploadWaiting's
 * private receive handler. This checks that replies are matched to parameters by recording file
 * name, both before and after Reset.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.Modules.Score;
using NAudio.Wave;
using ScoreLibrary;
using SocketPackage.Model;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// The scoring round trip: upload, the scoring server's replies, the scores handed on.
    /// </summary>
    public class ScoringTests
    {
        [Fact]
        public void UploadDialogMarksEachRecordingScoredAndHandsTheScoresOn()
        {
            // A fresh id names the temp files and the question, so the saved rows can be picked
            // out of the history later.
            string id = Guid.NewGuid().ToString("N");
            string speech = Path.Combine(Path.GetTempPath(), id + "_speech.wav");
            string silence = Path.Combine(Path.GetTempPath(), id + "_silence.wav");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "test.wav"), speech);
            using (var writer = new WaveFileWriter(silence, new WaveFormat(22050, 16, 1)))
            {
                // At 22050 Hz, 16-bit mono, 44100 bytes make one second, so 44100 * 2 bytes of
                // zeros give two seconds of silence.
                writer.Write(new byte[44100 * 2], 0, 44100 * 2);
            }
            QuestionScore questionScore = new QuestionScore { QuestionId = id, QuestionTitle = "scoring", SectionCode = "SentenceRepeat" };
            var parameters = new[] { speech, silence }.Select(path => new ScoreParameter { CoreType = "SentenceRepeat", CoreTypeName = "听句复述", RecordingFileName = Path.GetFileName(path) }).ToList();
            // One empty ItemScore per parameter gives each recording's result a slot.
            parameters.ForEach(p => questionScore.Items.Add(new ItemScore()));

            using (MainForm window = Ui.MainWindow())
            {
                RecordingUpload.Upload(new[] { speech, silence });
                window.ShowUploadWaiting(ExamType.SpecialTrain, parameters, questionScore);
                // The bars are captured only after one per recording exists. The wait for the
                // score screen then allows up to 30 seconds.
                Ui.Pump(() => Ui.All(window).OfType<UploadControlBar>().Count() == 2);
                var bars = Ui.All(window).OfType<UploadControlBar>().ToList();
                Ui.Pump(() => Ui.Find<MockExamClient.Modules.Components.TrainingScore>(window) != null, 30);

                Assert.All(bars, bar => Assert.Equal("评分完成", ((Label)Ui.Field(bar, "lb_status")).Text));
                Assert.Equal(ScoreHelper.ScoreText(questionScore.Total, questionScore.Integrity, questionScore.Pronunciation, questionScore.Fluency),
                    Ui.Find<Label>(Ui.Find<MockExamClient.Modules.Components.TrainingScore>(window), "lb_total").Text);
            }

            // After the window is disposed, every parameter is expected in Show, both items hold a
            // score, and two rows are saved under the question id.
            Assert.All(parameters, p => Assert.Equal(ScoreStatus.Show, p.Status));
            Assert.True(questionScore.Items[0].HasScore && questionScore.Items[1].HasScore);
            var saved = CommonService.GetQuestionManageService().Training_GetHistory(CommonService.Student.Id).TrainingScores.Where(s => s.QuestionId == id).ToList();
            Assert.Equal(2, saved.Count);
        }

        [Fact]
        public void AReplyForAnUnknownRecordingLeavesTheOthersPending()
        {
            CommonService.Student = new SystemManageService.Student { Id = "s", Accountname = "a" };
            using (Form form = new Form())
            {
                UploadWaiting uploadWaiting = new UploadWaiting();
                var a = new ScoreParameter { RecordingFileName = "a.mp3" };
                var b = new ScoreParameter { RecordingFileName = "b.mp3" };
                uploadWaiting.ListScoreParameter = new[] { a, b }.ToList();
                form.Controls.Add(uploadWaiting);
                form.Show();
                // socketClient_onReceived is private, so reflection is used to deliver server
                // packages without a socket.
                MethodInfo received = typeof(UploadWaiting).GetMethod("socketClient_onReceived", BindingFlags.NonPublic | BindingFlags.Instance);

                // Each body line starts with a recording file name, followed by pipe-separated
                // fields. A reply that names only an unknown file changes neither parameter.
                received.Invoke(uploadWaiting, new object[] { new ProtocolServerPackage { Head = "^ReturnScore", Body = "zzz.mp3|p||80|||||\r\n" } });
                Assert.Equal(new[] { ScoreStatus.Upload, ScoreStatus.Upload }, new[] { a.Status, b.Status });

                // A reply with one known line and one unknown line updates only the matching
                // parameter, a.
                received.Invoke(uploadWaiting, new object[] { new ProtocolServerPackage { Head = "^ReturnScore", Body = "a.mp3|p||80|||||\r\nzzz.mp3|p||80|||||\r\n" } });
                Assert.Equal(new[] { ScoreStatus.Show, ScoreStatus.Upload }, new[] { a.Status, b.Status });
                uploadWaiting.Reset();

                // A new round after Reset reads replies again and polls for the rest.
                SystemManageService.AudioTransfer server = CommonService.GetSystemManageService().GetEnableConn(QuestionData.Common.StringUtil.AutoEncrypt())[0];
                CommonService.FileUploadIp = server.ServerIp;
                CommonService.FileUploadPort = Convert.ToInt32(server.Port);
                var c = new ScoreParameter { RecordingFileName = "c.mp3" };
                var d = new ScoreParameter { RecordingFileName = "d.mp3" };
                uploadWaiting.ListScoreParameter = new[] { c, d }.ToList();
                uploadWaiting.Start();
                // Only c is named in this reply, so d stays in Upload.
                received.Invoke(uploadWaiting, new object[] { new ProtocolServerPackage { Head = "^ReturnScore", Body = "c.mp3|p||80|||||\r\n" } });
                Assert.Equal(new[] { ScoreStatus.Show, ScoreStatus.Upload }, new[] { c.Status, d.Status });
            }
        }
    }
}
