namespace MockExamClient.Modules.Controls
{
    partial class MockExamWaiting
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer_wait;
        private System.Windows.Forms.Label label_time_tip;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_examNo;
        private System.Windows.Forms.PictureBox pb_img;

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
            this.components = new System.ComponentModel.Container();
            this.timer_wait = new System.Windows.Forms.Timer(this.components);
            this.label_time_tip = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.lb_wait = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_examNo = new System.Windows.Forms.Label();
            this.pb_img = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_wait
            // 
            this.timer_wait.Interval = 10000;
            // 
            // label_time_tip
            // 
            this.label_time_tip.AutoSize = true;
            this.label_time_tip.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_time_tip.Location = new System.Drawing.Point(566, 50);
            this.label_time_tip.Name = "label_time_tip";
            this.label_time_tip.Size = new System.Drawing.Size(159, 35);
            this.label_time_tip.TabIndex = 20;
            this.label_time_tip.Text = "准备考试";
            this.label_time_tip.Visible = false;
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Font = new System.Drawing.Font("Times New Roman", 120F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_time.ForeColor = System.Drawing.Color.Red;
            this.label_time.Location = new System.Drawing.Point(465, 40);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(155, 179);
            this.label_time.TabIndex = 19;
            this.label_time.Text = "9";
            // 
            // lb_wait
            // 
            this.lb_wait.AutoSize = true;
            this.lb_wait.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_wait.ForeColor = System.Drawing.Color.DarkRed;
            this.lb_wait.Location = new System.Drawing.Point(268, 50);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(191, 38);
            this.lb_wait.TabIndex = 18;
            this.lb_wait.Text = "等待考试开始";
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_name.Location = new System.Drawing.Point(43, 215);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(107, 25);
            this.lb_name.TabIndex = 17;
            this.lb_name.Text = "姓名：张三";
            // 
            // lb_examNo
            // 
            this.lb_examNo.AutoSize = true;
            this.lb_examNo.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_examNo.Location = new System.Drawing.Point(43, 175);
            this.lb_examNo.Name = "lb_examNo";
            this.lb_examNo.Size = new System.Drawing.Size(157, 25);
            this.lb_examNo.TabIndex = 16;
            this.lb_examNo.Text = "账号：00000000";
            // 
            // pb_img
            // 
            this.pb_img.BackColor = System.Drawing.Color.Transparent;
            this.pb_img.BackgroundImage = global::MockExamClient.Properties.Resources.user_pic;
            this.pb_img.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_img.Location = new System.Drawing.Point(48, 50);
            this.pb_img.Name = "pb_img";
            this.pb_img.Size = new System.Drawing.Size(102, 101);
            this.pb_img.TabIndex = 15;
            this.pb_img.TabStop = false;
            // 
            // MockExamWaiting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_time_tip);
            this.Controls.Add(this.label_time);
            this.Controls.Add(this.lb_wait);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.lb_examNo);
            this.Controls.Add(this.pb_img);
            this.MinimumSize = new System.Drawing.Size(965, 540);
            this.Name = "MockExamWaiting";
            this.Size = new System.Drawing.Size(965, 540);
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
