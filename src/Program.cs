using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using MockExamClient.Modules.Common;
using MockExamClient.SystemManageService;
using CommonPackage.LogUtils;

namespace MockExamClient
{
    static class Program
    {

        /// <summary>
        /// 欢迎界面
        /// </summary>
        static WelcomeForm welcomeForm = null;
        /// <summary>
        /// 登陆界面
        /// </summary>
        static LoginForm loginForm = null;
        
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono's WindowsFormsSynchronizationContext posts through one control made on the first
            // thread that creates it; making it here puts the web-service completions on the main
            // form's thread instead of the welcome thread, which ends early.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            Log.path = ErrorLog.LogPath + string.Format(@"\SocketLog_{0}.txt", DateTime.Now.ToString("yyyyMMdd"));
            
            string tempDir = Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData) 
                + @"\MockExamClient\temp";
            if (Directory.Exists(tempDir))
            {
                // Deletes the whole temp folder recursively at every start; a locked file inside
                // stays, and the start goes on.
                try
                {
                    Directory.Delete(tempDir,true);
                }
                catch (IOException)
                {
                }
            }

            mre[0] = new ManualResetEvent(false);
            Thread welcomeThread = new Thread(ThreadWelcome);
            welcomeThread.IsBackground = true;
            welcomeThread.SetApartmentState(ApartmentState.STA);
            welcomeThread.Start();
            Thread.Sleep(1000);//避免弹出的窗体乱像
            Thread loginThread = new Thread(ThreadLogin);
            loginThread.IsBackground = true;
            // Each form thread runs its own message loop and needs STA for Windows Forms.
            loginThread.SetApartmentState(ApartmentState.STA);
            loginThread.Start();

            // Blocks until the login form sets the event passed to it; the main form opens only
            // after that, and only if a login succeeded.
            WaitHandle.WaitAll(mre);
            if (loginSucceeded == true)
            {

                MainForm mainform = new MainForm();
                // The login form stays open until the main form finishes loading, then is closed,
                // so the screen is never empty.
                mainform.OnLoadComplete += new LoadComplete(loginForm.CustomClose);
                mainform.Location = new System.Drawing.Point(loginForm.Location.X, loginForm.Location.Y);
                Application.Run(mainform);
            }
        }

        /// <summary>
        /// 欢迎线程
        /// </summary>
        static void ThreadWelcome()
        {
            welcomeForm = new WelcomeForm();
            welcomeForm.ShowInTaskbar = false;
            welcomeForm.Load += delegate { welcomeLoaded.Set(); };
            Application.Run(welcomeForm);
        }
        /// <summary>
        /// 登录线程
        /// </summary>
        static void ThreadLogin()
        {
            loginForm = new LoginForm(mre[0]);
            // Reads welcomeForm from another thread, so this waits until the welcome thread has
            // created and loaded it; the one-second sleep alone does not order them.
            welcomeLoaded.WaitOne();
            loginForm.OnLoadComplete += new LoadComplete(welcomeForm.CustomClose);
            loginForm.OnLogined += new onLogined(loginForm_OnLogined);
            Application.Run(loginForm);
        }

        static ManualResetEvent[] mre = new ManualResetEvent[1];

        /// <summary>
        /// 欢迎界面已加载
        /// </summary>
        static ManualResetEvent welcomeLoaded = new ManualResetEvent(false);

        static bool loginSucceeded = false;
        static void loginForm_OnLogined(Student _student)
        {
            // Set on the login thread and read by Main only after the wait.
            loginSucceeded = true;//标志登录成功
            CommonService.Student = _student;//记录登录的学生
        }
    }
}
