using System;
using System.Windows.Forms;
using MockExamClient.Modules.Score;

namespace MockExamClient.Modules.Controls
{
    public class ExamScore : UserControl
    {
        public void ShowScore(PaperScore paperScore) { throw new NotImplementedException("ExamScore not written yet"); }
        public void StopAction() { throw new NotImplementedException("ExamScore not written yet"); }
        public void Redraw() { throw new NotImplementedException("ExamScore not written yet"); }
    }
}
