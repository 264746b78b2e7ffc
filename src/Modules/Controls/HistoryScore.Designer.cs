namespace MockExamClient.Modules.Controls
{
    partial class HistoryScore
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
            this.lv_history = new System.Windows.Forms.ListView();
            this.lb_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lv_history
            // 
            this.lv_history.Columns.Add("时间", 140);
            this.lv_history.Columns.Add("类型", 80);
            this.lv_history.Columns.Add("题目 / 试卷", 300);
            this.lv_history.Columns.Add("总分", 80);
            this.lv_history.Columns.Add("完整度", 80);
            this.lv_history.Columns.Add("发音", 80);
            this.lv_history.Columns.Add("流利度", 80);
            this.lv_history.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_history.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lv_history.FullRowSelect = true;
            this.lv_history.Name = "lv_history";
            this.lv_history.View = System.Windows.Forms.View.Details;
            // 
            // lb_info
            // 
            this.lb_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_info.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_info.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lb_info.Height = 40;
            this.lb_info.Name = "lb_info";
            this.lb_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_info.Visible = false;
            // 
            // HistoryScore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lv_history);
            this.Controls.Add(this.lb_info);
            this.Name = "HistoryScore";
            this.Size = new System.Drawing.Size(965, 540);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
