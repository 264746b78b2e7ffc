// The three SOAP services the client's proxies call, in their document/literal shape
// (namespace http://tempuri.org/), with the data types those calls carry.
using System.ServiceModel;
using System.Xml.Serialization;

namespace MockExamServer
{
    [ServiceContract(Name = "SystemManageServiceSoap", Namespace = Ns.Tempuri)]
    public interface ISystemManageService
    {
        [OperationContract(Action = Ns.Tempuri + "Student_Login")] Student Student_Login(string accountName, string password);
        [OperationContract(Action = Ns.Tempuri + "GetSystemCode")] string GetSystemCode(string key);
        [OperationContract(Action = Ns.Tempuri + "GetEnableConn")] AudioTransfer[] GetEnableConn(string key);
        [OperationContract(Action = Ns.Tempuri + "Heartbeat")] bool Heartbeat(string loginToken, string operatorsCode);
        [OperationContract(Action = Ns.Tempuri + "GetExamStatusByStudentID")] string GetExamStatusByStudentID(string studentId, int type);
        [OperationContract(Action = Ns.Tempuri + "Student_AddLog")] bool Student_AddLog(string studentId, string title, string content);
        [OperationContract(Action = Ns.Tempuri + "GetContentList")] Section[] GetContentList(string id);
    }

    [ServiceContract(Name = "MSQBServiceSoap", Namespace = Ns.Tempuri)]
    public interface IMSQBService
    {
        [OperationContract(Action = Ns.Tempuri + "QueryPaperForObject")] MsPaper QueryPaperForObject(string paperId, string key);
    }

    [ServiceContract(Name = "QuestionManageServiceSoap", Namespace = Ns.Tempuri)]
    public interface IQuestionManageService
    {
        [OperationContract(Action = Ns.Tempuri + "TopicAttribute_GetFormList")] TopicAttribute[] TopicAttribute_GetFormList(string topicId);
        [OperationContract(Action = Ns.Tempuri + "Training_Add")] string Training_Add(Training training);
        [OperationContract(Action = Ns.Tempuri + "Training_SaveResult")] bool Training_SaveResult(Training training);
        [OperationContract(Action = Ns.Tempuri + "Examination_SaveResult")] void Examination_SaveResult(ExaminationItem examination);
        [OperationContract(Action = Ns.Tempuri + "BatchAddMsTrainingScore")] bool BatchAddMsTrainingScore(MsTrainingScore[] list);
        [OperationContract(Action = Ns.Tempuri + "QueryQuestionWithSingleUnit")] UnitQuestions[] QueryQuestionWithSingleUnit(string sectionId);
        [OperationContract(Action = Ns.Tempuri + "Training_GetHistory")] TrainingHistory Training_GetHistory(string studentId);
    }

    public static class Ns
    {
        public const string Tempuri = "http://tempuri.org/";
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class Student
    {
        public string Id { get; set; }
        public string Accountname { get; set; }
        public string Realname { get; set; }
        public byte[] Picture { get; set; }
        public string LoginToken { get; set; }
        public string operators_code { get; set; }
        public Product[] Products { get; set; }
        [XmlIgnore] public string Password { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class Product
    {
        public string ProductCode { get; set; }
        public int RemainingDays { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class AudioTransfer
    {
        public string ServerIp { get; set; }
        public string Port { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class Section
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class MsPaper
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public MsQuestion[] Questions { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class MsQuestion
    {
        public string Id { get; set; }
        public string TypeCode { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
        public byte[] Audio { get; set; }
        public int PrepareTime { get; set; }
        public int AnswerTime { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class Accessories
    {
        public byte[] FileData { get; set; }
        public string SourceFileName { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class TopicAttribute
    {
        public Accessories Accessories { get; set; }
        public string Value { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class UnitQuestions
    {
        public string Id { get; set; }
        public string QuestionTypeId { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
        public string DetailExtend { get; set; }
        public Answer[] ListAnswer { get; set; }
        public UnitQuestionsAccessories[] ListUnitQuestionsAccessories { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class Answer
    {
        public string UnitQuestionId { get; set; }
        public string Detail { get; set; }
        public int Sequence { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class UnitQuestionsAccessories
    {
        public string UnitQuestionId { get; set; }
        public string FileId { get; set; }
        public int Sequence { get; set; }
        public Accessories Accessories { get; set; }
    }

    /// <summary>Score fields every saved row carries.</summary>
    [XmlType(Namespace = Ns.Tempuri)]
    public abstract class ScoreRow
    {
        public string QuestionId { get; set; }
        public string UnitQuestionId { get; set; }
        public int Sequence { get; set; }
        public float Score { get; set; }
        public float Integrity { get; set; }
        public float Pronunciation { get; set; }
        public float Fluency { get; set; }
        public string Description { get; set; }
        public string AudioId { get; set; }
        public string AudioUrl { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class TrainingScore : ScoreRow
    {
        public string TrainingId { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class ExaminationScore : ScoreRow
    {
        public string ClassExaminationItemId { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class MsTrainingScore : ScoreRow
    {
        public string StudentId { get; set; }
        public string SectionCode { get; set; }
        public string QuestionTypeId { get; set; }
        public DateTime CreateTime { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class Training
    {
        public string Id { get; set; }
        public string PaperId { get; set; }
        public string StudentId { get; set; }
        public string QuestionSetsId { get; set; }
        public string Description { get; set; }
        public float Score { get; set; }
        public float Integrity { get; set; }
        public float Pronunciation { get; set; }
        public float Fluency { get; set; }
        public TrainingScore[] TrainingScoreList { get; set; }
        public DateTime CreateTime { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class ExaminationItem
    {
        public string Id { get; set; }
        public float Score { get; set; }
        public float Integrity { get; set; }
        public float Pronunciation { get; set; }
        public float Fluency { get; set; }
        public ExaminationScore[] ExaminationScoreList { get; set; }
    }

    [XmlType(Namespace = Ns.Tempuri)]
    public class TrainingHistory
    {
        public Training[] Trainings { get; set; }
        public MsTrainingScore[] TrainingScores { get; set; }
    }
}
