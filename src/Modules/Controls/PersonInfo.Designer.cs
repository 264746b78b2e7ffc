namespace MockExamClient.Modules.Controls
{
    partial class PersonInfo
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
            this.panel_info = new MockExamClient.Modules.Common.BasePanel();
            this.pb_img = new System.Windows.Forms.PictureBox();
            this.lb_account = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_days = new System.Windows.Forms.Label();
            this.panel_info.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_info
            // 
            this.panel_info.BorderColor = System.Drawing.Color.FromArgb(200, 226, 223);
            this.panel_info.Controls.Add(this.pb_img);
            this.panel_info.Controls.Add(this.lb_account);
            this.panel_info.Controls.Add(this.lb_name);
            this.panel_info.Controls.Add(this.lb_days);
            this.panel_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_info.Name = "panel_info";
            // 
            // pb_img
            // 
            this.pb_img.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_img.Location = new System.Drawing.Point(30, 40);
            this.pb_img.Name = "pb_img";
            this.pb_img.Size = new System.Drawing.Size(102, 101);
            this.pb_img.TabStop = false;
            // 
            // lb_account
            // 
            this.lb_account.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_account.Location = new System.Drawing.Point(160, 45);
            this.lb_account.Name = "lb_account";
            this.lb_account.Size = new System.Drawing.Size(260, 26);
            // 
            // lb_name
            // 
            this.lb_name.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_name.Location = new System.Drawing.Point(160, 80);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(260, 26);
            // 
            // lb_days
            // 
            this.lb_days.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_days.Location = new System.Drawing.Point(160, 115);
            this.lb_days.Name = "lb_days";
            this.lb_days.Size = new System.Drawing.Size(260, 26);
            // 
            // PersonInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_info);
            this.Name = "PersonInfo";
            this.Size = new System.Drawing.Size(450, 180);
            this.panel_info.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
