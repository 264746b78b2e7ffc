namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// 句子复述，数据模型类
    /// </summary>
    public class Mdl_SentenceRepeat
    {
     
    }
}
