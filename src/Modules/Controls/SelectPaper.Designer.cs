namespace MockExamClient.Modules.Controls
{
    partial class SelectPaper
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
            this.panel_btn = new System.Windows.Forms.Panel();
            this.panel_body = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_cancel = new MockExamClient.Modules.Common.CommonButton();
            this.btn_ok = new MockExamClient.Modules.Common.CommonButton();
            this.panel_btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_btn
            // 
            this.panel_btn.Controls.Add(this.btn_cancel);
            this.panel_btn.Controls.Add(this.btn_ok);
            this.panel_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_btn.Location = new System.Drawing.Point(0, 300);
            this.panel_btn.Name = "panel_btn";
            this.panel_btn.Size = new System.Drawing.Size(500, 50);
            this.panel_btn.TabIndex = 1;
            this.panel_btn.Visible = false;
            // 
            // panel_body
            // 
            this.panel_body.AutoScroll = true;
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panel_body.Location = new System.Drawing.Point(0, 0);
            this.panel_body.Name = "panel_body";
            this.panel_body.Padding = new System.Windows.Forms.Padding(20);
            this.panel_body.Size = new System.Drawing.Size(500, 300);
            this.panel_body.TabIndex = 2;
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            this.btn_cancel.BackImage = null;
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_cancel.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.btn_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(380, 10);
            this.btn_cancel.MaskImage = false;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(228)))));
            this.btn_cancel.Size = new System.Drawing.Size(100, 30);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "取消";
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            this.btn_ok.BackImage = null;
            this.btn_ok.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.White;
            this.btn_ok.Location = new System.Drawing.Point(274, 10);
            this.btn_ok.MaskImage = false;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(228)))));
            this.btn_ok.Size = new System.Drawing.Size(100, 30);
            this.btn_ok.TabIndex = 8;
            this.btn_ok.Text = "确定";
            // 
            // SelectPaper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_btn);
            this.Name = "SelectPaper";
            this.Size = new System.Drawing.Size(500, 350);
            this.panel_btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_btn;
        private MockExamClient.Modules.Common.CommonButton btn_ok;
        private MockExamClient.Modules.Common.CommonButton btn_cancel;
        private System.Windows.Forms.FlowLayoutPanel panel_body;
    }
}
