using System;
using System.Windows.Forms;
using System.Threading;
using MockExamClient.Modules.Common;

namespace MockExamClient
{
    public class LoginForm : Form
    {
        public event LoadComplete OnLoadComplete;
        public event onLogined OnLogined;
        public LoginForm(ManualResetEvent mre) { throw new NotImplementedException("LoginForm not written yet"); }
        public void CustomClose() { throw new NotImplementedException("LoginForm not written yet"); }
    }
}
