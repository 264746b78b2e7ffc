using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    public class HistoryScore : UserControl
    {
        public event LoadComplete OnLoadComplete;
        public void LoadContent() { throw new NotImplementedException("HistoryScore not written yet"); }
        public void StopAction() { throw new NotImplementedException("HistoryScore not written yet"); }
    }
}
