namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// 句子原音模仿，数据模型类
    /// </summary>
    public class Mdl_SentenceImitation
    {

    }
}
