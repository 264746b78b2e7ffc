namespace MockExamClient.Modules.Controls
{
    partial class UploadWaiting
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
            this.btn_skip = new System.Windows.Forms.Button();
            this.pl_container = new System.Windows.Forms.Panel();
            this.lb_status = new System.Windows.Forms.Label();
            this.pb_status = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_status)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_skip
            // 
            this.btn_skip.Location = new System.Drawing.Point(428, 461);
            this.btn_skip.Name = "btn_skip";
            this.btn_skip.Size = new System.Drawing.Size(73, 32);
            this.btn_skip.TabIndex = 10;
            this.btn_skip.Text = "跳过";
            this.btn_skip.UseVisualStyleBackColor = true;
            // 
            // pl_container
            // 
            this.pl_container.AutoScroll = true;
            this.pl_container.Location = new System.Drawing.Point(40, 50);
            this.pl_container.Name = "pl_container";
            this.pl_container.Size = new System.Drawing.Size(550, 400);
            this.pl_container.TabIndex = 9;
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(101)))), ((int)(((byte)(101)))));
            this.lb_status.Location = new System.Drawing.Point(211, 471);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(166, 14);
            this.lb_status.TabIndex = 8;
            this.lb_status.Text = "正在处理中，请稍后...";
            // 
            // pb_status
            // 
            this.pb_status.Image = global::MockExamClient.Properties.Resources.waiting;
            this.pb_status.Location = new System.Drawing.Point(168, 462);
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(32, 32);
            this.pb_status.TabIndex = 7;
            this.pb_status.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "录音文件上传";
            this.label1.Visible = false;
            // 
            // UploadWaiting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_skip);
            this.Controls.Add(this.pl_container);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.pb_status);
            this.Controls.Add(this.label1);
            this.Name = "UploadWaiting";
            this.Size = new System.Drawing.Size(630, 510);
            ((System.ComponentModel.ISupportInitialize)(this.pb_status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_skip;
        private System.Windows.Forms.Panel pl_container;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.PictureBox pb_status;
        private System.Windows.Forms.Label label1;
    }
}
