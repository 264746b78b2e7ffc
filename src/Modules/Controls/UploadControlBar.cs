/*
 * Shows one row of a scoring wait list: a title set once from the recording's position and
 * question type, and a status label whose text and colour follow the ScoreParameter's Status. The
 * constructor stores the parameter, builds the labels, writes the title and then calls InitUI.
 * InitUI rereads Status on every call, so calling it again repaints the status label.
 */
using System.Drawing;
using System.Windows.Forms;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 评分等待列表的一行：序号、题型与录音序号、评分状态
    /// </summary>
    public partial class UploadControlBar : UserControl
    {
        /// <summary>
        /// Kept so that later InitUI calls read the current Status.
        /// </summary>
        private ScoreParameter scoreParameter;

        private Label lb_title;
        private Label lb_status;

        /// <param name="scoreParameter">录音的评分参数</param>
        /// <param name="index">在全部录音中的序号(从1开始)</param>
        /// <param name="count">在同一题型中的序号(从1开始)</param>
        public UploadControlBar(ScoreParameter scoreParameter, int index, int count)
        {
            this.scoreParameter = scoreParameter;
            InitializeComponent();
            // Must run after InitializeComponent, which creates the labels. Example: index 3 and
            // count 2 give "3. <CoreTypeName> 第2个录音".
            lb_title.Text = index + ". " + scoreParameter.CoreTypeName + " 第" + count + "个录音";
            InitUI();
        }

        /// <summary>
        /// 按评分状态刷新显示
        /// </summary>
        public void InitUI()
        {
            // A Status with no case here leaves the label's previous text and colour as they were.
            // On the first call from the constructor, that is the blank label from
            // InitializeComponent.
            switch (scoreParameter.Status)
            {
                case ScoreStatus.Upload:
                    lb_status.Text = "已上传，等待评分";
                    lb_status.ForeColor = Color.Gray;
                    break;
                case ScoreStatus.Scoring:
                    lb_status.Text = "正在评分...";
                    lb_status.ForeColor = Color.FromArgb(70, 130, 180);
                    break;
                case ScoreStatus.Show:
                    lb_status.Text = "评分完成";
                    lb_status.ForeColor = Color.FromArgb(60, 160, 90);
                    break;
                case ScoreStatus.Error:
                    lb_status.Text = "评分失败";
                    lb_status.ForeColor = Color.Red;
                    break;
            }
        }
    }
}
