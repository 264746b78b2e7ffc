namespace MockExamClient.Modules.Controls
{
    partial class ContentIndex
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
            this.panel_sections = new System.Windows.Forms.FlowLayoutPanel();
            this.lb_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel_sections
            // 
            this.panel_sections.AutoScroll = true;
            this.panel_sections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_sections.Name = "panel_sections";
            this.panel_sections.Padding = new System.Windows.Forms.Padding(20);
            // 
            // lb_info
            // 
            this.lb_info.AutoSize = true;
            this.lb_info.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_info.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lb_info.Name = "lb_info";
            this.lb_info.Visible = false;
            // 
            // ContentIndex
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_info);
            this.Controls.Add(this.panel_sections);
            this.Name = "ContentIndex";
            this.Size = new System.Drawing.Size(965, 530);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
