namespace MockExamClient.Modules.Controls
{
    partial class UploadControlBar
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

        #endregion
    }
}
