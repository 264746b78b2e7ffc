/*
 * Declares an empty class with no members or conversion methods.
 */
namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_HighFrequencySentence
    {
        
    }
}
