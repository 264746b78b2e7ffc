namespace MockExamClient.Modules.Controls
{
    partial class LoadWaiting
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
            this.panel_waiting = new MockExamClient.Modules.Common.BasePanel();
            this.lb_info = new System.Windows.Forms.Label();
            this.pb_waiting = new System.Windows.Forms.PictureBox();
            this.panel_waiting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_waiting)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_waiting
            // 
            this.panel_waiting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(223)))));
            this.panel_waiting.Controls.Add(this.lb_info);
            this.panel_waiting.Controls.Add(this.pb_waiting);
            this.panel_waiting.Location = new System.Drawing.Point(0, 0);
            this.panel_waiting.Name = "panel_waiting";
            this.panel_waiting.Size = new System.Drawing.Size(205, 80);
            this.panel_waiting.TabIndex = 1;
            // 
            // lb_info
            // 
            this.lb_info.AutoSize = true;
            this.lb_info.BackColor = System.Drawing.Color.Transparent;
            this.lb_info.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_info.Location = new System.Drawing.Point(25, 51);
            this.lb_info.Name = "lb_info";
            this.lb_info.Size = new System.Drawing.Size(154, 21);
            this.lb_info.TabIndex = 3;
            this.lb_info.Text = "正在加载，请稍候！";
            this.lb_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_waiting
            // 
            this.pb_waiting.BackColor = System.Drawing.Color.Transparent;
            this.pb_waiting.Image = global::MockExamClient.Properties.Resources.waiting;
            this.pb_waiting.Location = new System.Drawing.Point(86, 8);
            this.pb_waiting.Name = "pb_waiting";
            this.pb_waiting.Size = new System.Drawing.Size(32, 32);
            this.pb_waiting.TabIndex = 2;
            this.pb_waiting.TabStop = false;
            // 
            // LoadWaiting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_waiting);
            this.Name = "LoadWaiting";
            this.Size = new System.Drawing.Size(205, 80);
            this.panel_waiting.ResumeLayout(false);
            this.panel_waiting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_waiting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Common.BasePanel panel_waiting;
        private System.Windows.Forms.Label lb_info;
        private System.Windows.Forms.PictureBox pb_waiting;
    }
}
