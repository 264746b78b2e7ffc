using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    public class ContentIndex : UserControl
    {
        public event LoadComplete OnLoadComplete;
        public void LoadContent(string gradeId) { throw new NotImplementedException("ContentIndex not written yet"); }
        public void ResetContentPosition() { throw new NotImplementedException("ContentIndex not written yet"); }
    }
}
