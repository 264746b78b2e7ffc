/*
 * Fills the personal info panel from the logged-in student held by CommonService, then raises
 * OnLoadComplete.
 */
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
    public partial class PersonInfo : UserControl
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
            // The built-in picture is the default and stays when the student has no photo.
            pb_img.BackgroundImage = Resources.user_pic;
            if (CommonService.Student.Picture != null)
            {
                using (MemoryStream memoryStream = new MemoryStream(CommonService.Student.Picture))
                {
                    // The decoded image is copied into a new Bitmap because an image from
                    // Image.FromStream needs its stream to stay open, and this stream closes when
                    // the using block ends.
                    pb_img.BackgroundImage = new Bitmap(Image.FromStream(memoryStream));
                }
            }
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }
    }
}
