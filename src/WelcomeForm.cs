using System;
using System.Windows.Forms;

namespace MockExamClient
{
    public class WelcomeForm : Form
    {
        public void CustomClose() { throw new NotImplementedException("WelcomeForm not written yet"); }
    }
}
