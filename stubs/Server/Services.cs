// The three web services, computed from the request and the Store.
using System.ServiceModel;

namespace MockExamServer
{
    public class SystemManageService : ISystemManageService
    {
        private readonly Store store;
        public SystemManageService(Store store) { this.store = store; }

        public Student Student_Login(string accountName, string password)
        {
            Student student = store.Content.Students.FirstOrDefault(s => s.Accountname == accountName && s.Password == password);
            if (student == null)
            {
                return null;
            }
            lock (store.Lock)
            {
                student.LoginToken = Guid.NewGuid().ToString("N");
                store.Heartbeats[student.LoginToken] = DateTime.Now;
            }
            return student;
        }

        public string GetSystemCode(string key)
        {
            RequireKey(key);
            return store.Content.SystemCode;
        }

        public AudioTransfer[] GetEnableConn(string key)
        {
            RequireKey(key);
            return new[] { store.Content.UploadServer };
        }

        public bool Heartbeat(string loginToken, string operatorsCode)
        {
            lock (store.Lock)
            {
                if (loginToken == null || !store.Heartbeats.ContainsKey(loginToken))
                {
                    return false;
                }
                store.Heartbeats[loginToken] = DateTime.Now;
                Console.WriteLine("heartbeat " + loginToken + " " + operatorsCode);
                return true;
            }
        }

        public string GetExamStatusByStudentID(string studentId, int type)
        {
            return store.Content.Students.Any(s => s.Id == studentId) ? "Started" : "";
        }

        public bool Student_AddLog(string studentId, string title, string content)
        {
            lock (store.Lock)
            {
                store.Logs.Add(studentId + " " + title + " " + content);
            }
            return true;
        }

        public Section[] GetContentList(string id)
        {
            Store.SectionData paperSection = store.Content.Sections.FirstOrDefault(s => s.Id == id && s.Papers != null);
            if (paperSection != null)
            {
                return paperSection.Papers.Select(paperId => store.Content.Papers.First(p => p.Id == paperId))
                    .Select(p => new Section { Id = p.Id, Name = p.Name, Code = paperSection.Code }).ToArray();
            }
            return store.Content.Sections.Where(s => s.Grades.Contains(id))
                .Select(s => new Section { Id = s.Id, Name = s.Name, Code = s.Code }).ToArray();
        }

        internal static void RequireKey(string key)
        {
            if (!Store.IsValidKey(key))
            {
                throw new FaultException("密钥无效");
            }
        }
    }

    public class MSQBService : IMSQBService
    {
        private readonly Store store;
        public MSQBService(Store store) { this.store = store; }

        public MsPaper QueryPaperForObject(string paperId, string key)
        {
            SystemManageService.RequireKey(key);
            Store.PaperData paper = store.Content.Papers.FirstOrDefault(p => p.Id == paperId);
            if (paper == null)
            {
                throw new FaultException("试卷不存在：" + paperId);
            }
            return new MsPaper
            {
                Id = paper.Id,
                Name = paper.Name,
                Questions = paper.Questions.Select(q => new MsQuestion
                {
                    Id = q.Id, TypeCode = q.TypeCode, Title = q.Title, Detail = q.Detail,
                    Audio = store.ReadFile(q.Audio?.FirstOrDefault()), PrepareTime = q.PrepareTime, AnswerTime = q.AnswerTime
                }).ToArray()
            };
        }
    }

    public class QuestionManageService : IQuestionManageService
    {
        private readonly Store store;
        public QuestionManageService(Store store) { this.store = store; }

        public TopicAttribute[] TopicAttribute_GetFormList(string topicId)
        {
            if (topicId == null || !store.Content.Topics.TryGetValue(topicId, out Store.TopicAttributeData[] attributes))
            {
                return new TopicAttribute[0];
            }
            return attributes.Select(a => new TopicAttribute
            {
                Value = a.Value,
                Accessories = new Accessories { FileData = store.ReadFile(a.File), SourceFileName = a.File }
            }).ToArray();
        }

        public string Training_Add(Training training)
        {
            training.Id = Guid.NewGuid().ToString();
            training.CreateTime = DateTime.Now;
            lock (store.Lock)
            {
                store.Trainings.Add(training);
            }
            return training.Id;
        }

        public bool Training_SaveResult(Training training)
        {
            lock (store.Lock)
            {
                int index = store.Trainings.FindIndex(t => t.Id == training.Id);
                if (index < 0)
                {
                    return false;
                }
                training.CreateTime = store.Trainings[index].CreateTime;
                store.Trainings[index] = training;
                return true;
            }
        }

        public void Examination_SaveResult(ExaminationItem examination)
        {
            lock (store.Lock)
            {
                store.Examinations.Add(examination);
            }
        }

        public bool BatchAddMsTrainingScore(MsTrainingScore[] list)
        {
            lock (store.Lock)
            {
                foreach (MsTrainingScore score in list ?? new MsTrainingScore[0])
                {
                    score.CreateTime = DateTime.Now;
                    store.TrainingScores.Add(score);
                }
            }
            return list != null;
        }

        public UnitQuestions[] QueryQuestionWithSingleUnit(string sectionId)
        {
            Store.SectionData section = store.Content.Sections.FirstOrDefault(s => s.Id == sectionId);
            if (section == null || section.Questions == null)
            {
                return new UnitQuestions[0];
            }
            return section.Questions.Select(q => new UnitQuestions
            {
                Id = q.Id,
                QuestionTypeId = q.TypeCode ?? section.Code,
                Title = q.Title,
                Detail = q.Detail,
                DetailExtend = q.DetailExtend,
                ListAnswer = (q.Answers ?? new string[0]).Select((a, i) => new Answer { UnitQuestionId = q.Id, Detail = a, Sequence = i + 1 }).ToArray(),
                ListUnitQuestionsAccessories = (q.Audio ?? new string[0]).Select((a, i) => new UnitQuestionsAccessories
                {
                    UnitQuestionId = q.Id, FileId = a, Sequence = i + 1,
                    Accessories = new Accessories { FileData = store.ReadFile(a), SourceFileName = a }
                }).ToArray()
            }).ToArray();
        }

        public TrainingHistory Training_GetHistory(string studentId)
        {
            lock (store.Lock)
            {
                return new TrainingHistory
                {
                    Trainings = store.Trainings.Where(t => t.StudentId == studentId && t.TrainingScoreList != null)
                        .OrderByDescending(t => t.CreateTime).ToArray(),
                    TrainingScores = store.TrainingScores.Where(s => s.StudentId == studentId)
                        .OrderByDescending(s => s.CreateTime).ToArray()
                };
            }
        }
    }
}
