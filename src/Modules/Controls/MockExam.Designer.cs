namespace MockExamClient.Modules.Controls
{
    partial class MockExam
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.funcBar = new MockExamClient.Modules.Common.FuncControlBar();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_content = new System.Windows.Forms.Label();
            this.lb_item = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // funcBar
            // 
            this.funcBar.ControlBarMode = MockExamClient.Modules.Common.ControlBarModes.Exam;
            this.funcBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.funcBar.Name = "funcBar";
            // 
            // lb_title
            // 
            this.lb_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.lb_title.Height = 40;
            this.lb_title.Name = "lb_title";
            this.lb_title.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            // 
            // lb_content
            // 
            this.lb_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_content.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.lb_content.Name = "lb_content";
            this.lb_content.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.lb_content.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_item
            // 
            this.lb_item.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_item.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_item.ForeColor = System.Drawing.Color.FromArgb(30, 90, 150);
            this.lb_item.Height = 50;
            this.lb_item.Name = "lb_item";
            this.lb_item.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            // 
            // MockExam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_content);
            this.Controls.Add(this.lb_item);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.funcBar);
            this.Name = "MockExam";
            this.Size = new System.Drawing.Size(965, 540);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
