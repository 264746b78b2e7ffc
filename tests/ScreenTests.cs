using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.MSQBService;
using MockExamClient.QuestionManageService;
using QuestionData.Common;
using ScoreLibrary;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// The training, mock exam and history screens inside the main window, against the stand-in.
    /// </summary>
    public class ScreenTests
    {
        [Theory]
        [InlineData("sec-FigureReadingTheWord", "看图读词", "FigureReadingTheWord", "FigureReadingTheWord", typeof(BasicTrain))]
        [InlineData("sec-PhoneticSymbol", "国际音标", "PhoneticSymbol", "Ipa", typeof(IpaTrain))]
        [InlineData("sec-ParagraphReading", "段落朗读", "ParagraphReading", "ParagraphReading", typeof(SpecialTrain))]
        public void TrainingHandsOneParameterAndOneItemPerRecordingToScoring(string sectionId, string title, string code, string typeCode, Type screenType)
        {
            using (MainForm window = Ui.MainWindow())
            {
                window.ShowSubContent(sectionId, title, code, typeCode);
                Control screen = Ui.All(window).First(c => c.GetType() == screenType);
                Ui.Pump(() => screen.Visible);
                List<string> items = (List<string>)Ui.Field(screen, "items");
                string detail = ((UnitQuestions[])Ui.Field(screen, "questions"))[0].Detail;
                PictureBox start = Ui.Find<PictureBox>(screen, "pb_start");

                foreach (string item in items)
                {
                    Ui.Click(start);
                    Ui.Wait(300);
                    Ui.Click(start);
                    int before = (int)Ui.Field(screen, "itemIndex");
                    Ui.Pump(() => (int)Ui.Field(screen, "itemIndex") != before || Ui.Find<UploadWaiting>(window) != null);
                }

                UploadWaiting uploadWaiting = Ui.Find<UploadWaiting>(window);
                Assert.Equal(items, uploadWaiting.QuestionScore.Items.Select(item => item.QuestionTitle));
                Assert.Equal(uploadWaiting.ListScoreParameter.Select(p => p.RecordingFileName), uploadWaiting.QuestionScore.Items.Select(item => item.RecordingFileName));
                Assert.All(uploadWaiting.ListScoreParameter, p => Assert.Equal(typeCode, p.CoreType));
                if (screenType == typeof(BasicTrain))
                {
                    Assert.Equal(QuestionTemplate.Transform.Mdl_FigureReadingTheWord.XmlStringToListString(detail), uploadWaiting.AnswerList);
                }
            }
        }

        [Fact]
        public void MockExamRunsThePaperAndSavesItUnderTheRegisteredTraining()
        {
            MsPaper paper = CommonService.GetMSQBService().QueryPaperForObject("paper-h1", StringUtil.AutoEncrypt());
            foreach (MsQuestion question in paper.Questions)
            {
                question.Audio = null;
                question.PrepareTime = question.AnswerTime = 1;
            }
            Training training = new Training { PaperId = paper.Id, StudentId = "exam-" + Guid.NewGuid().ToString("N"), Description = paper.Name };
            using (MainForm window = Ui.MainWindow())
            {
                window.ShowMockExamWaiting();
                window.ShowMockExam(paper, training);
                Ui.Pump(() => Ui.Find<UploadWaiting>(window) != null, 30);

                UploadWaiting uploadWaiting = Ui.Find<UploadWaiting>(window);
                var paperItems = uploadWaiting.PaperScore.ListQuestionScore.SelectMany(q => q.Items).ToList();
                Assert.Equal(paper.Questions.Length, uploadWaiting.PaperScore.ListQuestionScore.Count);
                Assert.Equal(uploadWaiting.ListScoreParameter.Select(p => p.RecordingFileName), paperItems.Select(item => item.RecordingFileName));
                Assert.False(string.IsNullOrEmpty(training.Id));

                Ui.Pump(() => Ui.Find<ExamScore>(window) != null && Ui.Find<ExamScore>(window).Visible, 40);
                Training saved = CommonService.GetQuestionManageService().Training_GetHistory(training.StudentId).Trainings.Single();
                Assert.Equal(training.Id, saved.Id);
                Assert.Equal(paperItems.Count, saved.TrainingScoreList.Length);
                Assert.True(saved.Score > 0);
            }
        }

        [Fact]
        public void HistoryListsTheStudentsSavedRowsNewestFirst()
        {
            CommonService.Student = new SystemManageService.Student { Id = "history-" + Guid.NewGuid().ToString("N"), Accountname = "h" };
            using (Form form = new Form())
            {
                HistoryScore history = new HistoryScore();
                int loaded = 0;
                history.OnLoadComplete += () => loaded++;
                form.Controls.Add(history);
                form.Show();

                history.LoadContent();
                Ui.Pump(() => loaded == 1);
                Assert.Empty(Ui.Find<ListView>(history).Items);
                Assert.True(Ui.Find<Label>(history, "lb_info").Visible);

                var service = CommonService.GetQuestionManageService();
                service.BatchAddMsTrainingScore(new[] { new MsTrainingScore { StudentId = CommonService.Student.Id, Description = "older", Score = 60 } });
                System.Threading.Thread.Sleep(20);
                service.BatchAddMsTrainingScore(new[] { new MsTrainingScore { StudentId = CommonService.Student.Id, Description = "newer", Score = 90 } });
                history.LoadContent();
                Ui.Pump(() => loaded == 2);

                ListView list = Ui.Find<ListView>(history);
                Assert.Equal(new[] { "newer", "older" }, list.Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text));
                Assert.Equal("90", list.Items[0].SubItems[3].Text);
                Assert.False(Ui.Find<Label>(history, "lb_info").Visible);
            }
        }
    }
}
