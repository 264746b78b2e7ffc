using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Properties;

namespace MockExamClient.Modules.Controls
{
    partial class DeviceTest
    {

        #region Windows.Forms Designer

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

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (DeviceTest));
            this.funcBar = new MockExamClient.Modules.Common.FuncControlBar();
            this.pb_pic = new System.Windows.Forms.PictureBox();
            this.panel_textbg = new System.Windows.Forms.Panel();
            this.lb_text = new System.Windows.Forms.Label();
            this.pb_deviceok = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.pb_pic)).BeginInit();
            this.panel_textbg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb_deviceok)).BeginInit();
            this.SuspendLayout();
            //
            // funcBar
            //
            this.funcBar.BackColor = System.Drawing.Color.Transparent;
            this.funcBar.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("funcBar.BackgroundImage")));
            this.funcBar.ControlBarMode = MockExamClient.Modules.Common.ControlBarModes.Test;
            this.funcBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.funcBar.Location = new System.Drawing.Point(0, 429);
            this.funcBar.MinimumSize = new System.Drawing.Size(965, 111);
            this.funcBar.Name = "funcBar";
            this.funcBar.Size = new System.Drawing.Size(965, 111);
            this.funcBar.TabIndex = 0;
            //
            // pb_pic
            //
            this.pb_pic.BackColor = System.Drawing.Color.Transparent;
            this.pb_pic.Image = global::MockExamClient.Properties.Resources.test_pic;
            this.pb_pic.Location = new System.Drawing.Point(242, 18);
            this.pb_pic.Name = "pb_pic";
            this.pb_pic.Size = new System.Drawing.Size(481, 249);
            this.pb_pic.TabIndex = 1;
            this.pb_pic.TabStop = false;
            //
            // panel_textbg
            //
            this.panel_textbg.BackColor = System.Drawing.Color.Transparent;
            this.panel_textbg.BackgroundImage = global::MockExamClient.Properties.Resources.test_textbg;
            this.panel_textbg.Controls.Add(this.lb_text);
            this.panel_textbg.Location = new System.Drawing.Point(271, 277);
            this.panel_textbg.Name = "panel_textbg";
            this.panel_textbg.Size = new System.Drawing.Size(423, 70);
            this.panel_textbg.TabIndex = 2;
            //
            // lb_text
            //
            this.lb_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_text.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.lb_text.Location = new System.Drawing.Point(0, 0);
            this.lb_text.Name = "lb_text";
            this.lb_text.Size = new System.Drawing.Size(423, 70);
            this.lb_text.TabIndex = 0;
            this.lb_text.Text = "一年之计在于春，一日之计在于晨";
            this.lb_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pb_deviceok
            //
            this.pb_deviceok.BackColor = System.Drawing.Color.Transparent;
            this.pb_deviceok.Image = global::MockExamClient.Properties.Resources.deviceok;
            this.pb_deviceok.Location = new System.Drawing.Point(402, 361);
            this.pb_deviceok.Name = "pb_deviceok";
            this.pb_deviceok.Size = new System.Drawing.Size(160, 46);
            this.pb_deviceok.TabIndex = 3;
            this.pb_deviceok.TabStop = false;
            //
            // DeviceTest
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pb_deviceok);
            this.Controls.Add(this.panel_textbg);
            this.Controls.Add(this.pb_pic);
            this.Controls.Add(this.funcBar);
            this.MinimumSize = new System.Drawing.Size(965, 540);
            this.Name = "DeviceTest";
            this.Size = new System.Drawing.Size(965, 540);
            ((System.ComponentModel.ISupportInitialize) (this.pb_pic)).EndInit();
            this.panel_textbg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.pb_deviceok)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
