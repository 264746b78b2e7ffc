/*
 * A borderless 480×280 splash window, centred on the screen, showing a title and a status line on
 * a steel-blue background. CustomClose may be called from any thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MockExamClient
{
    /// <summary>
    /// 欢迎界面
    /// </summary>
    public class WelcomeForm : Form
    {
        private Label lb_title;
        private Label lb_info;

        public WelcomeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭欢迎界面，可从其他线程调用
        /// </summary>
        public void CustomClose()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the close on the UI thread without waiting, so the caller
                // returns before the form has actually closed.
                this.BeginInvoke(new MethodInvoker(CustomClose));
                return;
            }
            this.Close();
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Bold);
            this.lb_title.ForeColor = System.Drawing.Color.White;
            this.lb_title.Name = "lb_title";
            this.lb_title.Text = "英语口语模拟考试";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_info
            // 
            this.lb_info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_info.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lb_info.ForeColor = System.Drawing.Color.White;
            this.lb_info.Height = 40;
            this.lb_info.Name = "lb_info";
            this.lb_info.Text = "正在启动，请稍候...";
            this.lb_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WelcomeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(70, 130, 180);
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.lb_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WelcomeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "英语口语模拟考试";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
