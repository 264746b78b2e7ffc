using System;
using System.Windows.Forms;
using MockExamClient.Modules.Score;

namespace MockExamClient.Modules.Components
{
    public class TrainingScore : UserControl
    {
        public void ShowScore(QuestionScore questionScore) { throw new NotImplementedException("TrainingScore not written yet"); }
        public void StopAction() { throw new NotImplementedException("TrainingScore not written yet"); }
        public void Redraw() { throw new NotImplementedException("TrainingScore not written yet"); }
    }
}
