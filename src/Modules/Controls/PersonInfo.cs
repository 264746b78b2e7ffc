using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Properties;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 个人中心：账号、姓名、照片与剩余使用期限
    /// </summary>
    public class PersonInfo : UserControl
    {
        public event LoadComplete OnLoadComplete;

        #region UI Property Fields
        private BasePanel panel_info;
        private PictureBox pb_img;
        private Label lb_account;
        private Label lb_name;
        private Label lb_days;
        #endregion

        public PersonInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示当前登录学生的信息
        /// </summary>
        public void LoadContent()
        {
            lb_account.Text = "账号：" + CommonService.Student.Accountname;
            lb_name.Text = "姓名：" + CommonService.Student.Realname;
            lb_days.Text = "剩余使用期限：" + CommonService.GetRemainingDays();
            pb_img.BackgroundImage = Resources.user_pic;
            if (CommonService.Student.Picture != null)
            {
                using (MemoryStream memoryStream = new MemoryStream(CommonService.Student.Picture))
                {
                    pb_img.BackgroundImage = new Bitmap(Image.FromStream(memoryStream));
                }
            }
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }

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
    }
}
