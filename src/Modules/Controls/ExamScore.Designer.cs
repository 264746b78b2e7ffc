namespace MockExamClient.Modules.Controls
{
    partial class ExamScore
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
            this.scorePage = new MockExamClient.Modules.Controls.ScorePage();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_total = new System.Windows.Forms.Label();
            this.panel_questions = new System.Windows.Forms.Panel();
            this.btn_back = new MockExamClient.Modules.Common.CommonButton();
            this.scorePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // scorePage
            // 
            this.scorePage.Controls.Add(this.lb_title);
            this.scorePage.Controls.Add(this.lb_total);
            this.scorePage.Controls.Add(this.panel_questions);
            this.scorePage.Controls.Add(this.btn_back);
            this.scorePage.Name = "scorePage";
            this.scorePage.Size = new System.Drawing.Size(640, 500);
            // 
            // lb_title
            // 
            this.lb_title.BackColor = System.Drawing.Color.White;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.lb_title.Location = new System.Drawing.Point(30, 20);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(580, 30);
            // 
            // lb_total
            // 
            this.lb_total.BackColor = System.Drawing.Color.White;
            this.lb_total.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_total.ForeColor = System.Drawing.Color.FromArgb(30, 90, 150);
            this.lb_total.Location = new System.Drawing.Point(30, 55);
            this.lb_total.Name = "lb_total";
            this.lb_total.Size = new System.Drawing.Size(580, 30);
            // 
            // panel_questions
            // 
            this.panel_questions.AutoScroll = true;
            this.panel_questions.BackColor = System.Drawing.Color.White;
            this.panel_questions.Location = new System.Drawing.Point(30, 95);
            this.panel_questions.Name = "panel_questions";
            this.panel_questions.Size = new System.Drawing.Size(580, 340);
            // 
            // btn_back
            // 
            this.btn_back.BackColor = System.Drawing.Color.FromArgb(221, 239, 246);
            this.btn_back.Location = new System.Drawing.Point(270, 450);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new System.Drawing.Size(100, 30);
            this.btn_back.Text = "返回";
            // 
            // ExamScore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.scorePage);
            this.Name = "ExamScore";
            this.Size = new System.Drawing.Size(965, 540);
            this.scorePage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
