/*
 * Runs whole screens inside a live main window and checks what they pass to scoring and history.
 * recordFirstQuestion opens a section and clicks the start picture twice per item, with a pause
 * between. It then waits until the item index moves or an upload-waiting screen appears. The
 * training tests read that screen's parameters and score slots, or wait for the score to show. The
 * mock-exam test goes from choosing a paper through the countdown, the exam and its upload to the
 * saved training and score page. It then tries an unscored round and a missing paper. The history
 * test adds two rows and checks their order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.Modules.Score;
using MockExamClient.QuestionManageService;
using ScoreLibrary;
using SocketPackage.Model;
using PaperItem = MockExamClient.Modules.Controls.PaperItem;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// The training, mock exam and history screens inside the main window, against the stand-in.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>Opens the section in the main window and records every item of its first question.</summary>
        private static Control recordFirstQuestion(MainForm window, string sectionId, string title, string code, string typeCode, Type screenType)
        {
            // The section id, title, code and type code decide which screen class the main window
            // shows.
            window.ShowSubContent(sectionId, title, code, typeCode);
            // The screen is matched by its exact type, not a base type, among all nested controls.
            Control screen = Ui.All(window).First(c => c.GetType() == screenType);
            Ui.Pump(() => screen.Visible);
            PictureBox start = Ui.Find<PictureBox>(screen, "pb_start");
            foreach (string item in (List<string>)Ui.Field(screen, "items"))
            {
                Ui.Click(start);
                Ui.Wait(300);
                Ui.Click(start);
                // The index is read after the clicks. The wait ends when it moves on or, after the
                // last item, when an UploadWaiting control appears instead.
                int before = (int)Ui.Field(screen, "itemIndex");
                Ui.Pump(() => (int)Ui.Field(screen, "itemIndex") != before || Ui.Find<UploadWaiting>(window) != null);
            }
            return screen;
        }

        [Theory]
        [InlineData("sec-FigureReadingTheWord", "看图读词", "FigureReadingTheWord", "FigureReadingTheWord", typeof(BasicTrain))]
        [InlineData("sec-ParagraphReading", "段落朗读", "ParagraphReading", "ParagraphReading", typeof(SpecialTrain))]
        public void TrainingHandsOneParameterAndOneItemPerRecordingToScoring(string sectionId, string title, string code, string typeCode, Type screenType)
        {
            using (MainForm window = Ui.MainWindow())
            {
                Control screen = recordFirstQuestion(window, sectionId, title, code, typeCode, screenType);
                // items and questions are private fields of the screen, read by reflection.
                List<string> items = (List<string>)Ui.Field(screen, "items");
                string detail = ((UnitQuestions[])Ui.Field(screen, "questions"))[0].Detail;

                UploadWaiting uploadWaiting = Ui.Find<UploadWaiting>(window);
                // Each recorded item becomes one ItemScore titled with the item text, in item
                // order. Items and parameters share a recording file name position by position.
                Assert.Equal(items, uploadWaiting.QuestionScore.Items.Select(item => item.QuestionTitle));
                Assert.Equal(uploadWaiting.ListScoreParameter.Select(p => p.RecordingFileName), uploadWaiting.QuestionScore.Items.Select(item => item.RecordingFileName));
                Assert.All(uploadWaiting.ListScoreParameter, p => Assert.Equal(typeCode, p.CoreType));
                if (screenType == typeof(BasicTrain))
                {
                    // For the basic training screen, the expected answers are the words parsed
                    // from the first question's Detail XML.
                    Assert.Equal(QuestionTemplate.Transform.Mdl_FigureReadingTheWord.XmlStringToListString(detail), uploadWaiting.AnswerList);
                }
            }
        }

        [Theory]
        [InlineData("sec-FigureReadingTheWord", "看图读词", "FigureReadingTheWord", "FigureReadingTheWord", typeof(BasicTrain))]
        [InlineData("sec-PhoneticSymbol", "国际音标", "PhoneticSymbol", "Ipa", typeof(IpaTrain))]
        public void TheInnerScoreShowsOnTheTrainingScreen(string sectionId, string title, string code, string typeCode, Type screenType)
        {
            using (MainForm window = Ui.MainWindow())
            {
                Control screen = recordFirstQuestion(window, sectionId, title, code, typeCode, screenType);
                Label score = Ui.Find<Label>(screen, "lb_score");
                Ui.Pump(() => score.Text.StartsWith("评分结果"), 30);

                int items = ((List<string>)Ui.Field(screen, "items")).Count;
                // Splitting on the marker that follows each item's score gives one more piece than
                // there are markers. Three items give four pieces, and subtracting one leaves 3.
                Assert.Equal(items, score.Text.Split(new[] { "分（完整度" }, StringSplitOptions.None).Length - 1);
                // The score appears on the training screen itself, so no upload-waiting screen is
                // left in the window.
                Assert.Null(Ui.Find<UploadWaiting>(window));
            }
        }

        [Fact]
        public void TrainingScoreScreenListsEachItemAndGoesBackToSpecialTraining()
        {
            using (MainForm window = Ui.MainWindow())
            {
                Control screen = recordFirstQuestion(window, "sec-CommunicativeUse", "话题交际", "CommunicativeUse", "CommunicativeUse", typeof(SpecialTrain));
                int items = ((List<string>)Ui.Field(screen, "items")).Count;
                // This section shows its result on a separate TrainingScore screen, which must
                // exist and be visible before it is checked.
                Ui.Pump(() => Ui.Find<Modules.Components.TrainingScore>(window) != null && Ui.Find<Modules.Components.TrainingScore>(window).Visible, 30);

                var trainingScore = Ui.Find<Modules.Components.TrainingScore>(window);
                Assert.False(screen.Visible);
                // Only visible rows are counted, and there must be one per recorded item.
                Assert.Equal(items, Ui.Find<ScoreDetail>(trainingScore).Controls.OfType<PictureBox>().Count(row => row.Visible));

                // The back button hides the score screen and shows the training screen again.
                Ui.Click(Ui.Find<CommonButton>(trainingScore, "btn_back"));
                Assert.True(screen.Visible);
                Assert.False(trainingScore.Visible);
            }
        }

        [Fact]
        public void AChosenPaperCountsDownToTheMockExamWhichSavesItUnderItsTraining()
        {
            using (MainForm window = Ui.MainWindow())
            {
                window.ShowSubContent("sec-SimulationQuestions", "模拟考场", "SimulationQuestions", "MockPaper");
                Ui.Pump(() => Ui.Find<PaperItem>(window) != null);
                // Clicking the label of the first paper in the list chooses it.
                Ui.Click(Ui.Find<Label>(Ui.Find<PaperItem>(window)));
                MockExamWaiting mockExamWaiting = Ui.Find<MockExamWaiting>(window);
                Label countdown = Ui.Find<Label>(mockExamWaiting, "label_time");
                // The countdown label must show before the exam screen replaces the waiting
                // screen.
                Ui.Pump(() => countdown.Visible);
                Ui.Pump(() => Ui.Find<MockExam>(window) != null);

                MockExam mockExam = Ui.Find<MockExam>(window);
                // training and paper are private fields of MockExam. The chosen paper is expected
                // to be paper-m1.
                Training training = (Training)Ui.Field(mockExam, "training");
                MSQBService.MsPaper paper = (MSQBService.MsPaper)Ui.Field(mockExam, "paper");
                Assert.Equal("paper-m1", training.PaperId);
                Assert.False(mockExamWaiting.Visible);
                // Up to 90 seconds are allowed for the exam to run through and open the
                // upload-waiting screen.
                Ui.Pump(() => Ui.Find<UploadWaiting>(window) != null, 90);

                UploadWaiting uploadWaiting = Ui.Find<UploadWaiting>(window);
                var paperItems = uploadWaiting.PaperScore.ListQuestionScore.SelectMany(q => q.Items).ToList();
                // There must be one QuestionScore per paper question, and the flattened items must
                // match the upload parameters by recording file name.
                Assert.Equal(paper.Questions.Length, uploadWaiting.PaperScore.ListQuestionScore.Count);
                Assert.Equal(uploadWaiting.ListScoreParameter.Select(p => p.RecordingFileName), paperItems.Select(item => item.RecordingFileName));

                Ui.Pump(() => Ui.Find<ExamScore>(window) != null && Ui.Find<ExamScore>(window).Visible, 40);
                // The saved training is looked up by id in the student's history. It must hold one
                // score row per item and a score above zero.
                Training saved = CommonService.GetQuestionManageService().Training_GetHistory(training.StudentId).Trainings.Single(t => t.Id == training.Id);
                Assert.Equal(paperItems.Count, saved.TrainingScoreList.Length);
                Assert.True(saved.Score > 0);

                // A part of the score page that is uncovered again gets its background back.
                ScorePage page = Ui.Find<ScorePage>(Ui.Find<ExamScore>(window));
                using (Bitmap bitmap = new Bitmap(page.Width, page.Height))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // A 20-by-20 square near the page centre is clipped and repainted, and the
                    // pixel at its middle must come out white.
                    Rectangle part = new Rectangle(page.Width / 2, page.Height / 2, 20, 20);
                    g.SetClip(part);
                    typeof(ScorePage).GetMethod("OnPaintBackground", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { new PaintEventArgs(g, part) });
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(part.X + 10, part.Y + 10).ToArgb());
                }

                // A round in which no recording gets a score keeps the paper's dimensions at zero,
                // and a save that the server refuses is reported before the score page opens.
                var unscored = new[] { "a.mp3", "b.mp3" }.Select(name => new ScoreParameter { CoreTypeName = "朗读", RecordingFileName = Guid.NewGuid().ToString("N") + name }).ToList();
                // A one-question paper with one empty ItemScore for each unscored parameter.
                PaperScore unscoredPaper = new PaperScore();
                unscoredPaper.ListQuestionScore.Add(new QuestionScore());
                unscored.ForEach(p => unscoredPaper.ListQuestionScore[0].Items.Add(new ItemScore()));
                // caption stays null until the timer finds the message box. The timer reads the
                // caption and closes the box, so the modal box does not block the test.
                string caption = null;
                using (Timer answer = new Timer { Interval = 100 })
                {
                    answer.Tick += (sender, e) =>
                    {
                        // The box is found among the open forms by its class name.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null)
                        {
                            caption = box.Text;
                            box.Close();
                        }
                    };
                    answer.Start();
                    // The save of this training id is the one expected to be refused and reported.
                    window.ShowUploadWaiting(ExamType.MockExam, unscored, unscoredPaper, new Training { Id = "unregistered", StudentId = training.StudentId });
                    // Each line names one unscored recording and leaves empty the field that held
                    // 80 in the scoring tests, so no item gets a score.
                    typeof(UploadWaiting).GetMethod("socketClient_onReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<UploadWaiting>(window),
                        new object[] { new ProtocolServerPackage { Head = "^ReturnScore", Body = string.Concat(unscored.Select(p => p.RecordingFileName + "|p|无声|||||||\r\n")) } });
                    // The wait ends once the box has been seen and closed and the upload screen is
                    // gone.
                    Ui.Pump(() => caption != null && Ui.Find<UploadWaiting>(window) == null);
                }
                Assert.Equal(0f, unscoredPaper.Integrity);
                Assert.True(Ui.Find<ExamScore>(window).Visible);

                // A paper that cannot be downloaded leaves its message up and starts no countdown.
                mockExamWaiting.LoadPaper("paper-missing");
                Ui.Pump(() => Ui.Find<Label>(mockExamWaiting, "lb_wait").Text == "加载试卷失败");
                // After the failure text shows, 1.5 seconds of pumping give the countdown timer
                // the chance to start before its state is checked.
                Ui.Wait(1500);
                Assert.False(((Timer)Ui.Field(mockExamWaiting, "timerCount")).Enabled);
            }
        }

        [Fact]
        public void HistoryListsTheStudentsSavedRowsNewestFirst()
        {
            // A unique student id makes the history empty at first, so the first load shows no
            // rows and shows the info label.
            CommonService.Student = new SystemManageService.Student { Id = "history-" + Guid.NewGuid().ToString("N"), Accountname = "h" };
            using (Form form = new Form())
            {
                HistoryScore history = new HistoryScore();
                int loaded = 0;
                // Each LoadContent is waited on through this counter, pumping until it reaches 1
                // and then 2.
                history.OnLoadComplete += () => loaded++;
                form.Controls.Add(history);
                form.Show();

                history.LoadContent();
                Ui.Pump(() => loaded == 1);
                Assert.Empty(Ui.Find<ListView>(history).Items);
                Assert.True(Ui.Find<Label>(history, "lb_info").Visible);

                var service = CommonService.GetQuestionManageService();
                service.BatchAddMsTrainingScore(new[] { new MsTrainingScore { StudentId = CommonService.Student.Id, Description = "older", Score = 60 } });
                // The 20 ms pause gives the two rows different save times, so their newest-first
                // order is clear.
                System.Threading.Thread.Sleep(20);
                service.BatchAddMsTrainingScore(new[] { new MsTrainingScore { StudentId = CommonService.Student.Id, Description = "newer", Score = 90 } });
                history.LoadContent();
                Ui.Pump(() => loaded == 2);

                ListView list = Ui.Find<ListView>(history);
                // Column 2 holds the description and column 3 the score, with the newest row
                // first.
                Assert.Equal(new[] { "newer", "older" }, list.Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text));
                Assert.Equal("90", list.Items[0].SubItems[3].Text);
                Assert.False(Ui.Find<Label>(history, "lb_info").Visible);
            }
        }
    }
}
