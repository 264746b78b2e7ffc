/*
 * Shows the student login dialog and signals a ManualResetEvent from the caller when login ends,
 * either by a successful login or by the form closing. The constructor wires the login button.
 * When the stored "IsRP" value is "1", it also pre-fills the account and password from config. On
 * click, both fields are validated and the service login is called. The student must then have a
 * login product with days left; only then are the remember settings saved, OnLogined raised and
 * the event set. CustomClose lets another thread close the form by marshalling the close onto the
 * UI thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.SystemManageService;

namespace MockExamClient
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public class LoginForm : Form
    {
        public event LoadComplete OnLoadComplete;
        public event onLogined OnLogined;

        /// <summary>
        /// 登录结束(成功或关闭)时通知主线程
        /// </summary>
        private ManualResetEvent mre;

        #region UI Property Fields
        private Label lb_title;
        private Label lb_account;
        private Label lb_password;
        private CommonTextBox txt_account;
        private CommonTextBox txt_password;
        private CheckBox cb_remember;
        private CommonButton btn_login;
        private Label lb_status;
        #endregion

        public LoginForm(ManualResetEvent mre)
        {
            this.mre = mre;
            InitializeComponent();
            btn_login.Click += new EventHandler(btn_login_Click);
            // Setting AcceptButton makes Enter in either text box run btn_login_Click.
            this.AcceptButton = btn_login;

            //记住密码时填入上次的账号和密码
            if (CommonService.GetConfigValue("IsRP") == "1")
            {
                cb_remember.Checked = true;
                txt_account.Text = CommonService.GetConfigValue("UID");
                txt_password.Text = CommonService.GetConfigValue("PWD");
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Runs after the form is first displayed, so OnLoadComplete listeners know the window
            // is visible.
            base.OnShown(e);
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Closing without logging in also releases a waiting thread; calling Set on an event
            // that is already set has no further effect.
            mre.Set();
        }

        /// <summary>
        /// 关闭登录界面，可从其他线程调用
        /// </summary>
        public void CustomClose()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke posts this same method to the UI thread and returns at once, so the
                // calling thread does not wait for the close.
                this.BeginInvoke(new MethodInvoker(CustomClose));
                return;
            }
            this.Close();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            // Both fields are checked so that each empty one shows its own prompt.
            bool accountValid = txt_account.Validate();
            bool passwordValid = txt_password.Validate();
            if (!accountValid || !passwordValid)
            {
                // Clears any earlier server message so only the field prompts remain.
                lb_status.Text = "";
                return;
            }
            Student student;
            try
            {
                student = CommonService.GetSystemManageService().Student_Login(txt_account.Text, txt_password.Text);
            }
            catch (Exception ex)
            {
                // Any exception from the service call is logged and reported as a connection
                // problem, not only network failures.
                ErrorLog.LogInfo("登录失败", ex);
                lb_status.Text = "无法连接服务器，请检查网络。";
                return;
            }
            // A null student is treated as a wrong account or password.
            if (student == null)
            {
                lb_status.Text = "账号或密码错误。";
                return;
            }
            //当前产品(FuncConfig["Login"])须有剩余使用期限
            Product product = student.Products == null ? null : CommonService.GetLoginProduct(student);
            if (product == null || product.RemainingDays <= 0)
            {
                lb_status.Text = "该账号的使用期限已到，无法登录。";
                return;
            }

            // Saved only after every check passes; with the box unchecked, UID and PWD are
            // overwritten with empty strings, so an earlier saved password is cleared.
            CommonService.SetConfigValue("IsRP", cb_remember.Checked ? "1" : "0");
            CommonService.SetConfigValue("UID", cb_remember.Checked ? txt_account.Text : "");
            CommonService.SetConfigValue("PWD", cb_remember.Checked ? txt_password.Text : "");

            lb_status.Text = "登录成功，正在进入...";
            // Disabling the button stops later clicks from raising OnLogined again.
            btn_login.Enabled = false;
            if (OnLogined != null)
            {
                OnLogined(student);
            }
            // Set after OnLogined returns, so subscribers have handled the student before a thread
            // waiting on the event resumes.
            mre.Set();
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_account = new System.Windows.Forms.Label();
            this.lb_password = new System.Windows.Forms.Label();
            this.txt_account = new MockExamClient.Modules.Common.CommonTextBox();
            this.txt_password = new MockExamClient.Modules.Common.CommonTextBox();
            this.cb_remember = new System.Windows.Forms.CheckBox();
            this.btn_login = new MockExamClient.Modules.Common.CommonButton();
            this.lb_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.lb_title.Location = new System.Drawing.Point(0, 20);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(420, 40);
            this.lb_title.Text = "学生登录";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_account
            // 
            this.lb_account.Location = new System.Drawing.Point(50, 85);
            this.lb_account.Name = "lb_account";
            this.lb_account.Size = new System.Drawing.Size(70, 24);
            this.lb_account.Text = "账号：";
            this.lb_account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_account
            // 
            this.txt_account.Location = new System.Drawing.Point(125, 85);
            this.txt_account.Name = "txt_account";
            this.txt_account.Required = true;
            this.txt_account.Size = new System.Drawing.Size(220, 24);
            this.txt_account.TabIndex = 0;
            this.txt_account.Title = "账号";
            // 
            // lb_password
            // 
            this.lb_password.Location = new System.Drawing.Point(50, 125);
            this.lb_password.Name = "lb_password";
            this.lb_password.Size = new System.Drawing.Size(70, 24);
            this.lb_password.Text = "密码：";
            this.lb_password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(125, 125);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Required = true;
            this.txt_password.Size = new System.Drawing.Size(220, 24);
            this.txt_password.TabIndex = 1;
            this.txt_password.Title = "密码";
            // 
            // cb_remember
            // 
            this.cb_remember.Location = new System.Drawing.Point(125, 160);
            this.cb_remember.Name = "cb_remember";
            this.cb_remember.Size = new System.Drawing.Size(120, 24);
            this.cb_remember.TabIndex = 2;
            this.cb_remember.Text = "记住密码";
            // 
            // btn_login
            // 
            this.btn_login.BackColor = System.Drawing.Color.FromArgb(221, 239, 246);
            this.btn_login.Location = new System.Drawing.Point(125, 195);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(220, 32);
            this.btn_login.TabIndex = 3;
            this.btn_login.Text = "登 录";
            // 
            // lb_status
            // 
            this.lb_status.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lb_status.Location = new System.Drawing.Point(0, 240);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(420, 24);
            this.lb_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoginForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 280);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.lb_account);
            this.Controls.Add(this.txt_account);
            this.Controls.Add(this.lb_password);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.cb_remember);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.lb_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "英语口语模拟考试 - 登录";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
