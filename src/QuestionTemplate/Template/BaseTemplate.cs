using System.Collections.Generic;
using System.Windows.Forms;
using ScoreLibrary;

namespace MockExamClient.QuestionTemplate.Template {
    /// <summary>
    /// This is the contract each question screen implements. The abstract members must be provided,
    /// and the virtual ones default to doing nothing.
    /// </summary>
    public abstract class BaseTemplate {
        #region 【接口】加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="parameters"></param>
        public abstract void LoadData(object[] parameters);
        #endregion

        #region 【接口】开始测试
        /// <summary>
        /// 开始测试
        /// </summary>
        public abstract void StartFlow();
        #endregion

        #region 【接口】停止测试
        /// <summary>
        /// 停止测试
        /// </summary>
        public abstract void StopFlow();
        #endregion

        #region 【接口】继续测试
        /// <summary>
        /// 继续测试
        /// </summary>
        public abstract void ContinueFlow();
        #endregion

        #region 【接口】播放原音
        /// <summary>
        /// 播放原音
        /// </summary>
        public abstract void PlaySourceAudio();
        #endregion

        #region 【接口】停止播放原音
        /// <summary>
        /// 停止播放原音
        /// </summary>
        public abstract void StopSourceAudio();
        #endregion

        #region 【接口】播放录音
        /// <summary>
        /// 播放录音
        /// </summary>
        public abstract void PlayRecordAudio();
        #endregion

        #region 【接口】停止播放录音
        /// <summary>
        /// 停止播放录音
        /// </summary>
        public abstract void StopRecordAudio();
        #endregion

        #region 【接口】释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        public abstract void Dispose();
        #endregion

        #region 更新题目序号
        /// <summary>
        /// 更新题目序号
        /// </summary>
        /// <param name="text"></param>
        public virtual void UpdatePageNo(string text) {

        }
        #endregion

        #region 显示按钮
        /// <summary>
        /// 显示按钮
        /// </summary>
        public virtual void ShowButtons() {

        }
        #endregion

        #region 显示评分
        /// <summary>
        /// 显示评分
        /// </summary>
        /// <param name="sr"></param>
        public virtual void ShowScore(ScoreResult sr) {

        }

        /// <summary>
        /// 隐藏评分
        /// </summary>
        public virtual void HideScore() {

        }
        #endregion

        #region 显示倒计时
        /// <summary>
        /// 显示倒计时
        /// </summary>
        /// <param name="key"></param>
        public virtual void ShowTip(string key) {

        }

        /// <summary>
        /// 隐藏倒计时
        /// </summary>
        public virtual void HideTip() {

        }
        #endregion

        /// <summary>
        /// 获得题目的编号
        /// </summary>
        /// <returns></returns>
        public virtual string GetQuestionNo() {
            // The default is an empty string, so screens without their own numbering show no
            // number instead of null.
            return string.Empty;
        }

        /// <summary>
        /// 获得题目的空格数
        /// </summary>
        /// <returns></returns>
        public virtual int GetAnswerCount() {
            // The default of one answer slot suits single-response questions. Screens with several
            // blanks override it.
            return 1;
        }

        /// <summary>
        /// 获得题目的答案列表
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetAnswerList() {
            // The default is null, not an empty list, so callers must handle null for screens that
            // do not override this method.
            return null;
        }
    }
}
