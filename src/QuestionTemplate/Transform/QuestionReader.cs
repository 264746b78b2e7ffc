/*
 * Maps a question's type code string to the reader for that type and uses it to turn the
 * question's detail string into display text or into the list of items to record. GetText picks
 * one text reader per type. GetItems picks a list reader and falls back to a single GetText string
 * when the reader yields nothing. GetAnswerList returns answers for four recognition types, and
 * GetItems reuses it. Each method parses typeCode with Enum.Parse, so null throws
 * ArgumentNullException, an unknown name throws ArgumentException, and a numeric string is taken
 * as the enum's underlying value.
 */
using System;
using System.Collections.Generic;
using MockExamClient.Modules.Common;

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
            // Enum.Parse is case-sensitive here, so "joke" would not match Joke. Ipa falls through
            // to the PronunciationTest reader.
            switch ((TypeCodes)Enum.Parse(typeof(TypeCodes), typeCode))
            {
                case TypeCodes.Ipa:
                case TypeCodes.PronunciationTest:
                    return Mdl_PronunciationTest.XmlStringToString(detail);
                case TypeCodes.WordTraining:
                    return Mdl_WordTraining.XmlStringToString(detail);
                case TypeCodes.PhraseTraining:
                    return Mdl_PhraseTraining.XmlStringToString(detail);
                case TypeCodes.SentenceTraining:
                    return Mdl_SentenceTraining.XmlStringToString(detail);
                case TypeCodes.FunTongueTwister:
                    return Mdl_FunTongueTwister.XmlStringToString(detail);
                case TypeCodes.Joke:
                    return Mdl_Joke.XmlStringToString(detail);
                case TypeCodes.Story:
                    return Mdl_Story.XmlStringToString(detail);
                case TypeCodes.Biography:
                    return Mdl_Biography.XmlStringToString(detail);
                case TypeCodes.Lecture:
                    return Mdl_Lecture.XmlStringToString(detail);
                case TypeCodes.ParagraphReading:
                    return Mdl_ParagraphReading.XmlStringToString(detail);
                case TypeCodes.FigureReadingTheWord:
                    return Mdl_FigureReadingTheWord.XmlStringToString(detail);
                case TypeCodes.FigureTellTheSentence:
                    return Mdl_FigureTellTheSentence.XmlStringToString(detail);
                case TypeCodes.ASentenceHearingTheWord:
                    return Mdl_ASentenceHearingTheWord.XmlStringToString(detail);
                case TypeCodes.ASentenceHearingTheSentence:
                    return Mdl_ASentenceHearingTheSentence.XmlStringToString(detail);
                case TypeCodes.CommunicativeUse:
                    return Mdl_CommunicativeUse.XmlStringToString(detail);
                case TypeCodes.OralComposition:
                    return Mdl_OralComposition.XmlStringToString(detail);
                default:
                    // Types without a text reader return the detail unchanged, with null turned
                    // into an empty string.
                    return detail ?? string.Empty;
            }
        }

        /// <summary>
        /// 逐项录音的内容，每项一个录音；单项题型为整段文字
        /// </summary>
        public static List<string> GetItems(string typeCode, string detail)
        {
            // Stays null for types without a list reader, which sends them to the single-item
            // fallback below.
            List<string> items = null;
            switch ((TypeCodes)Enum.Parse(typeof(TypeCodes), typeCode))
            {
                case TypeCodes.Joke:
                    items = Mdl_Joke.XmlStringToListItem(detail);
                    break;
                case TypeCodes.Story:
                    items = Mdl_Story.XmlStringToListItem(detail);
                    break;
                case TypeCodes.Biography:
                    items = Mdl_Biography.XmlStringToListItem(detail);
                    break;
                case TypeCodes.Lecture:
                    items = Mdl_Lecture.XmlStringToListItem(detail);
                    break;
                case TypeCodes.ParagraphReading:
                    items = Mdl_ParagraphReading.XmlStringToListItem(detail);
                    break;
                case TypeCodes.CommunicativeUse:
                    // CommunicativeUse uses its answer-list reader rather than the item reader
                    // used by the narrative types above.
                    items = Mdl_CommunicativeUse.XmlStringToAnswerListItem(detail);
                    break;
                case TypeCodes.OralComposition:
                    items = Mdl_OralComposition.XmlStringToListString(detail);
                    break;
                case TypeCodes.FigureReadingTheWord:
                case TypeCodes.FigureTellTheSentence:
                case TypeCodes.ASentenceHearingTheWord:
                case TypeCodes.ASentenceHearingTheSentence:
                    // The four recognition types take their items from GetAnswerList, which parses
                    // typeCode a second time.
                    items = GetAnswerList(typeCode, detail);
                    break;
            }
            // The fallback keeps the result non-empty. For example, a WordTraining question, or a
            // Joke whose reader returns no items, yields one item holding GetText's output.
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
            // Returns null for every other type, including those GetItems handles with their own
            // readers, so callers must check for null.
            switch ((TypeCodes)Enum.Parse(typeof(TypeCodes), typeCode))
            {
                case TypeCodes.FigureReadingTheWord:
                    return Mdl_FigureReadingTheWord.XmlStringToListString(detail);
                case TypeCodes.FigureTellTheSentence:
                    return Mdl_FigureTellTheSentence.XmlStringToListString(detail);
                case TypeCodes.ASentenceHearingTheWord:
                    return Mdl_ASentenceHearingTheWord.XmlStringToListString(detail);
                case TypeCodes.ASentenceHearingTheSentence:
                    return Mdl_ASentenceHearingTheSentence.XmlStringToListString(detail);
                default:
                    return null;
            }
        }
    }
}
