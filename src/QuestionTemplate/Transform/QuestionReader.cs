using System.Collections.Generic;

namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// 按题型选择Mdl_*读取器：题目的显示文字与需要逐项录音的内容
    /// </summary>
    public static class QuestionReader
    {
        /// <summary>
        /// 题目的显示文字；没有读取器的题型显示原文
        /// </summary>
        public static string GetText(string typeCode, string detail)
        {
            switch (typeCode)
            {
                case "Ipa":
                case "PronunciationTest": return Mdl_PronunciationTest.XmlStringToString(detail);
                case "WordTraining": return Mdl_WordTraining.XmlStringToString(detail);
                case "PhraseTraining": return Mdl_PhraseTraining.XmlStringToString(detail);
                case "SentenceTraining": return Mdl_SentenceTraining.XmlStringToString(detail);
                case "FunTongueTwister": return Mdl_FunTongueTwister.XmlStringToString(detail);
                case "Joke": return Mdl_Joke.XmlStringToString(detail);
                case "Story": return Mdl_Story.XmlStringToString(detail);
                case "Biography": return Mdl_Biography.XmlStringToString(detail);
                case "Lecture": return Mdl_Lecture.XmlStringToString(detail);
                case "ParagraphReading": return Mdl_ParagraphReading.XmlStringToString(detail);
                case "FigureReadingTheWord": return Mdl_FigureReadingTheWord.XmlStringToString(detail);
                case "FigureTellTheSentence": return Mdl_FigureTellTheSentence.XmlStringToString(detail);
                case "ASentenceHearingTheWord": return Mdl_ASentenceHearingTheWord.XmlStringToString(detail);
                case "ASentenceHearingTheSentence": return Mdl_ASentenceHearingTheSentence.XmlStringToString(detail);
                case "CommunicativeUse": return Mdl_CommunicativeUse.XmlStringToString(detail);
                case "OralComposition": return Mdl_OralComposition.XmlStringToString(detail);
                default: return detail ?? string.Empty;
            }
        }

        /// <summary>
        /// 逐项录音的内容，每项一个录音；单项题型为整段文字
        /// </summary>
        public static List<string> GetItems(string typeCode, string detail)
        {
            List<string> items = null;
            switch (typeCode)
            {
                case "Joke": items = Mdl_Joke.XmlStringToListItem(detail); break;
                case "Story": items = Mdl_Story.XmlStringToListItem(detail); break;
                case "Biography": items = Mdl_Biography.XmlStringToListItem(detail); break;
                case "Lecture": items = Mdl_Lecture.XmlStringToListItem(detail); break;
                case "ParagraphReading": items = Mdl_ParagraphReading.XmlStringToListItem(detail); break;
                case "CommunicativeUse": items = Mdl_CommunicativeUse.XmlStringToAnswerListItem(detail); break;
                case "OralComposition": items = Mdl_OralComposition.XmlStringToListString(detail); break;
                case "FigureReadingTheWord":
                case "FigureTellTheSentence":
                case "ASentenceHearingTheWord":
                case "ASentenceHearingTheSentence": items = GetAnswerList(typeCode, detail); break;
            }
            if (items == null || items.Count == 0)
            {
                items = new List<string> { GetText(typeCode, detail) };
            }
            return items;
        }

        /// <summary>
        /// 识别类题型的标准答案；其他题型为null
        /// </summary>
        public static List<string> GetAnswerList(string typeCode, string detail)
        {
            switch (typeCode)
            {
                case "FigureReadingTheWord": return Mdl_FigureReadingTheWord.XmlStringToListString(detail);
                case "FigureTellTheSentence": return Mdl_FigureTellTheSentence.XmlStringToListString(detail);
                case "ASentenceHearingTheWord": return Mdl_ASentenceHearingTheWord.XmlStringToListString(detail);
                case "ASentenceHearingTheSentence": return Mdl_ASentenceHearingTheSentence.XmlStringToListString(detail);
                default: return null;
            }
        }
    }
}
