// Stand-in for the maker's ScoreLibrary (not to be had): the score models the client hands to
// and reads back from the scoring server, written from their callers in UploadWaiting.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ScoreLibrary
{
    /// <summary>
    /// 评分状态：已上传、评分中、已出分、出错
    /// </summary>
    public enum ScoreStatus
    {
        Upload,
        Scoring,
        Show,
        Error
    }

    /// <summary>
    /// 一个待评分的录音
    /// </summary>
    public class ScoreParameter
    {
        public string CoreType { get; set; }
        public string CoreTypeName { get; set; }
        public string RecordingFileName { get; set; }
        public ScoreStatus Status { get; set; }
    }

    /// <summary>
    /// 一轮评分的结果
    /// </summary>
    public class ScoreResult
    {
        public List<ScoreResultItem> ScoreResultItemList { get; set; }

        public ScoreResult()
        {
            ScoreResultItemList = new List<ScoreResultItem>();
        }
    }

    /// <summary>
    /// 评分明细(单词/句子)
    /// </summary>
    public class ScoreResultItemDetail
    {
        public string Text { get; set; }
        public float? Score { get; set; }
    }

    /// <summary>
    /// 一个录音的评分。服务器每行一个，字段以'|'分隔：
    /// 文件名|保存路径|错误信息|总分|完整度|发音|流利度|置信度|识别结果|明细(文本:分数;…)
    /// 空字段表示没有该值。
    /// </summary>
    public class ScoreResultItem
    {
        public const char FieldSplit = '|';

        public string RecordingFileName { get; set; }
        public string SavePath { get; set; }
        public string ErrorInfo { get; set; }
        public float? Total { get; set; }
        public float? Integrity { get; set; }
        public float? Pronunciation { get; set; }
        public float? Fluency { get; set; }
        public float? Confidence { get; set; }
        public string RecognitionResult { get; set; }
        public List<ScoreResultItemDetail> ScoreResultItemDetailList { get; set; }

        /// <summary>
        /// 解析一行评分
        /// </summary>
        public void LoadContent(string text)
        {
            string[] fields = (text ?? "").Split(FieldSplit);
            RecordingFileName = field(fields, 0);
            SavePath = field(fields, 1);
            ErrorInfo = field(fields, 2);
            Total = number(field(fields, 3));
            Integrity = number(field(fields, 4));
            Pronunciation = number(field(fields, 5));
            Fluency = number(field(fields, 6));
            Confidence = number(field(fields, 7));
            RecognitionResult = field(fields, 8);
            ScoreResultItemDetailList = null;
            string details = field(fields, 9);
            if (details != null)
            {
                ScoreResultItemDetailList = new List<ScoreResultItemDetail>();
                foreach (string detail in details.Split(';'))
                {
                    int colon = detail.LastIndexOf(':');
                    ScoreResultItemDetailList.Add(new ScoreResultItemDetail
                    {
                        Text = colon < 0 ? detail : detail.Substring(0, colon),
                        Score = colon < 0 ? null : number(detail.Substring(colon + 1))
                    });
                }
            }
        }

        private static string field(string[] fields, int index)
        {
            return index < fields.Length && fields[index].Length > 0 ? fields[index] : null;
        }

        private static float? number(string value)
        {
            float result;
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : (float?)null;
        }
    }
}
