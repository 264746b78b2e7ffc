using System.Drawing;
using System.Windows.Forms;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 评分等待列表的一行：序号、题型与录音序号、评分状态
    /// </summary>
    public class UploadControlBar : UserControl
    {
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
            lb_title.Text = index + ". " + scoreParameter.CoreTypeName + " 第" + count + "个录音";
            InitUI();
        }

        /// <summary>
        /// 按评分状态刷新显示
        /// </summary>
        public void InitUI()
        {
            switch (scoreParameter.Status)
            {
                case ScoreStatus.Upload:
                    lb_status.Text = "已上传，等待评分";
                    lb_status.ForeColor = Color.Gray;
                    break;
                case ScoreStatus.Scoring:
                    lb_status.Text = "正在评分…";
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

        private void InitializeComponent()
        {
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_title.Location = new System.Drawing.Point(10, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(340, 36);
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_status
            // 
            this.lb_status.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_status.Location = new System.Drawing.Point(360, 0);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(160, 36);
            this.lb_status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UploadControlBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.lb_status);
            this.Name = "UploadControlBar";
            this.Size = new System.Drawing.Size(530, 36);
            this.ResumeLayout(false);
        }
    }
}
