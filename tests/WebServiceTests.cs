using System;
using System.Linq;
using MockExamClient.Modules.Common;
using MockExamClient.QuestionManageService;
using QuestionData.Common;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// Each proxy operation against the started server stand-in.
    /// </summary>
    public class WebServiceTests
    {
        [Fact]
        public void LoginChecksThePassword()
        {
            var service = CommonService.GetSystemManageService();
            var student = service.Student_Login("student1", "123456");

            Assert.Equal("student1", student.Accountname);
            Assert.Equal("MiddleSchool", student.Products.Single().ProductCode);
            Assert.True(service.Heartbeat(student.LoginToken, student.operators_code));
            Assert.Null(service.Student_Login("student1", "wrong"));
            Assert.False(service.Heartbeat("no-such-token", student.operators_code));
        }

        [Fact]
        public void KeyedOperationsRefuseAnEmptyKey()
        {
            var service = CommonService.GetSystemManageService();

            Assert.Equal("127.0.0.1", service.GetEnableConn(StringUtil.AutoEncrypt()).Single().ServerIp);
            Assert.ThrowsAny<System.Web.Services.Protocols.SoapException>(() => service.GetSystemCode(""));
            Assert.ThrowsAny<System.Web.Services.Protocols.SoapException>(() => CommonService.GetMSQBService().QueryPaperForObject("paper-m1", ""));
        }

        [Fact]
        public void GradeSectionsCarryCodesThatParseToTypeCodes()
        {
            var sections = CommonService.GetSystemManageService().GetContentList("Grade7");

            Assert.Contains(sections, s => s.Code == "Joke");
            Assert.DoesNotContain(sections, s => s.Code == "OralComposition");
            foreach (var section in sections)
            {
                Enum.Parse(typeof(TypeCodes), CommonService.TypeCodeDic[section.Code]);
            }
            var papers = CommonService.GetSystemManageService().GetContentList(sections.Single(s => s.Code == "SimulationQuestions").Id);
            var paper = CommonService.GetMSQBService().QueryPaperForObject(papers[0].Id, StringUtil.AutoEncrypt());
            Assert.Equal(papers[0].Name, paper.Name);
            Assert.True(paper.Questions.Select(question => question.TypeCode).Distinct().Count() >= 2);
        }

        [Fact]
        public void SavedScoresComeBackInTheHistory()
        {
            var service = CommonService.GetQuestionManageService();
            string studentId = "history-" + Guid.NewGuid().ToString("N");
            var training = new Training { StudentId = studentId, PaperId = "paper-m1", Description = "模拟考试一" };
            training.Id = service.Training_Add(training);
            training.Score = 80;
            training.TrainingScoreList = new[] { new TrainingScore { TrainingId = training.Id, Score = 80, Description = "一" } };

            Assert.True(service.Training_SaveResult(training));
            Assert.True(service.BatchAddMsTrainingScore(new[]
            {
                new MsTrainingScore { StudentId = studentId, SectionCode = "Joke", Score = 70, Description = "A" },
                new MsTrainingScore { StudentId = studentId, SectionCode = "Joke", Score = 90, Description = "B" }
            }));

            var history = service.Training_GetHistory(studentId);
            Assert.Equal(training.Id, history.Trainings.Single().Id);
            Assert.Equal(80, history.Trainings.Single().TrainingScoreList.Single().Score);
            Assert.Equal(new float[] { 70, 90 }, history.TrainingScores.Select(s => s.Score).OrderBy(s => s));
            Assert.Empty(service.Training_GetHistory("stu-2").Trainings);
        }

        [Fact]
        public void SectionQuestionsAndTopicAttributesArrive()
        {
            var service = CommonService.GetQuestionManageService();
            var questions = service.QueryQuestionWithSingleUnit("sec-FigureReadingTheWord");

            Assert.Equal(2, questions.Length);
            Assert.NotEmpty(questions[0].ListUnitQuestionsAccessories[0].Accessories.FileData);
            Assert.Equal(3, service.TopicAttribute_GetFormList("topic-sh").Length);
        }
    }
}
