// The stand-in's data: Data/data.json (students, grades and sections with their questions,
// papers, topic attributes, the scoring server's address) and Data/audio, read once at start;
// what the client saves is kept in memory for the history.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace MockExamServer
{
    public class Store
    {
        public class QuestionData
        {
            public string Id { get; set; }
            public string TypeCode { get; set; }
            public string Title { get; set; }
            public string Detail { get; set; }
            public string DetailExtend { get; set; }
            public string[] Answers { get; set; }
            public string[] Audio { get; set; }
            public int PrepareTime { get; set; }
            public int AnswerTime { get; set; }
        }

        public class SectionData
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public string[] Grades { get; set; }
            public QuestionData[] Questions { get; set; }
            public string[] Papers { get; set; }
        }

        public class PaperData
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public QuestionData[] Questions { get; set; }
        }

        public class TopicAttributeData
        {
            public string File { get; set; }
            public string Value { get; set; }
        }

        public class Data
        {
            public string SystemCode { get; set; }
            public AudioTransfer UploadServer { get; set; }
            public Student[] Students { get; set; }
            public SectionData[] Sections { get; set; }
            public PaperData[] Papers { get; set; }
            public Dictionary<string, TopicAttributeData[]> Topics { get; set; }
        }

        private readonly string folder;
        public Data Content { get; }

        public readonly object Lock = new object();
        public readonly Dictionary<string, DateTime> Heartbeats = new Dictionary<string, DateTime>();
        public readonly List<Training> Trainings = new List<Training>();
        public readonly List<ExaminationItem> Examinations = new List<ExaminationItem>();
        public readonly List<MsTrainingScore> TrainingScores = new List<MsTrainingScore>();
        public readonly List<string> Logs = new List<string>();

        public Store(string folder)
        {
            this.folder = folder;
            Content = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(folder, "data.json")),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        public byte[] ReadFile(string name)
        {
            return name == null ? null : File.ReadAllBytes(Path.Combine(folder, name));
        }

        /// <summary>The key StringUtil.AutoEncrypt makes: MD5 of the client name and the UTC day, a day either side allowed.</summary>
        public static bool IsValidKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            for (int day = -1; day <= 1; day++)
            {
                byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes("MockExamClient" + DateTime.UtcNow.AddDays(day).ToString("yyyyMMdd")));
                if (string.Equals(Convert.ToHexString(hash), key, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
