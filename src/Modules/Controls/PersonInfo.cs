using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    public class PersonInfo : UserControl
    {
        public event LoadComplete OnLoadComplete;
        public void LoadContent() { throw new NotImplementedException("PersonInfo not written yet"); }
    }
}
