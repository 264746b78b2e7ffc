/*
 * Enumerations shared by the common controls: audio kinds, text box value types, control bar
 * modes, states and buttons, exam kinds and question type codes.
 */
namespace MockExamClient.Modules.Common
{
    #region 音频类型
    /// <summary>
    /// 音频类型：题目内嵌音频、录音、源音频
    /// </summary>
    public enum AudioTypes
    {
        InnerAudio,
        Recording,
        SourceAudio
    }
    #endregion

    #region 文本框类型
    public enum CommonTextBoxType
    {
        /// <summary>
        /// String is 0, so it is the default for any unset CommonTextBoxType.
        /// </summary>
        String,
        Integer,
        Float
    }

    /// <summary>
    /// 编辑框消息
    /// </summary>
    public enum EditMsg
    {
        /// <summary>
        /// EM_SETSEL is the Win32 edit-control message that selects a range of text.
        /// </summary>
        EM_SETSEL = 0x00B1
    }
    #endregion

    #region 控制栏
    /// <summary>
    /// 控制栏模式：备考训练、独立考试、设备测试
    /// </summary>
    public enum ControlBarModes
    {
        Training,
        Exam,
        Test
    }

    /// <summary>
    /// 控制栏状态
    /// </summary>
    public enum ControlBarStatus
    {
        /// <summary>
        /// Empty is 0, so an unset ControlBarStatus field reads as Empty.
        /// </summary>
        Empty,
        Recording,
        RecordingPlaying,
        SourceAudioPlaying
    }

    /// <summary>
    /// 控制栏按钮类型
    /// </summary>
    public enum ControlBarTypes
    {
        Previous,
        Playrecording,
        Start,
        Playsource,
        Next,
        Goback,
        Headset,
        Microphone
    }
    #endregion

    #region 考试类型
    public enum ExamType
    {
        BaseTrain,
        SpecialTrain,
        MockExam
    }
    #endregion

    #region 题型代码
    /// <summary>
    /// 题型代码，名称与CommonService.TypeCodeDic的值一致
    /// </summary>
    public enum TypeCodes
    {
        /// <summary>
        /// Member order fixes the numeric values from 0 upward, so inserting a member in the middle
        /// shifts every later value wherever the numbers are stored or compared.
        /// </summary>
        Ipa,
        PronunciationTest,
        WordTraining,
        PhraseTraining,
        SentenceTraining,
        FunTongueTwister,
        HighFrequencySentence,
        Joke,
        Story,
        Biography,
        Lecture,
        FigureReadingTheWord,
        FigureTellTheSentence,
        ASentenceHearingTheWord,
        ASentenceHearingTheSentence,
        SentenceImitation,
        SentenceRepeat,
        ParagraphReading,
        CommunicativeUse,
        OralComposition,
        HistoryRealPaper,
        MockPaper
    }
    #endregion
}
