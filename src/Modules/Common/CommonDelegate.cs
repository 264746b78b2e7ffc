/*
 * Declares the delegate types used for events between screens, the recording and playback control
 * bar, and score playback. The playback delegates carry an AudioTypes value naming which audio the
 * event concerns, ReturnRecordData passes a byte array, and onLogined passes the logged-in
 * Student.
 */
using MockExamClient.SystemManageService;

namespace MockExamClient.Modules.Common
{
    #region 界面
    public delegate void LoadComplete();
    public delegate void DialogClose();
    public delegate void Selected(object obj);
    public delegate void onLogined(Student student);
    #endregion

    #region 控制栏
    public delegate void ReturnRecordData(byte[] data);
    public delegate void RecordingPreStart();
    public delegate void RecordingStarted();
    public delegate void RecordingPreStop();
    public delegate void RecordingFinished();
    public delegate void RecordingFailed();
    public delegate void PlayingPreStart(AudioTypes audioType);
    public delegate void PlayingStarted(AudioTypes audioType);
    public delegate void PlayingPreStop(AudioTypes audioType);
    public delegate void PlayingFinished(AudioTypes audioType);
    public delegate void PlayingFailed(AudioTypes audioType);
    public delegate void DeviceTestPassed();
    public delegate void PreviousQuestion();
    public delegate void NextQuestion();
    #endregion

    #region 成绩
    /// <summary>
    /// The two indexes pick a question and an item within it.
    /// </summary>
    public delegate void StartPlay(int questionIndex, int itemIndex);
    public delegate void StopPlay();
    #endregion
}
