using System;
using System.Windows.Forms;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    public class UploadControlBar : UserControl
    {
        public UploadControlBar(ScoreParameter scoreParameter, int index, int count) { throw new NotImplementedException("UploadControlBar not written yet"); }
        public void InitUI() { throw new NotImplementedException("UploadControlBar not written yet"); }
    }
}
