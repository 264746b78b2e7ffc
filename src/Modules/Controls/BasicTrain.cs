using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MockExamClient.Modules.Common;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    public class BasicTrain : UserControl
    {
        public BasicTrain(string sectionId, string sectionTitle, string sectionCode, string typeCode) { throw new NotImplementedException("BasicTrain not written yet"); }
        public event LoadComplete OnLoadComplete;
        public void LoadContent(string sectionId, string sectionTitle, string sectionCode, string typeCode) { throw new NotImplementedException("BasicTrain not written yet"); }
        public void ChangeContent(string gradeId) { throw new NotImplementedException("BasicTrain not written yet"); }
        public void StopAction() { throw new NotImplementedException("BasicTrain not written yet"); }
        public List<string> GetAnswerList() { throw new NotImplementedException("BasicTrain not written yet"); }
        public void ShowScore(ScoreResult scoreResult) { throw new NotImplementedException("BasicTrain not written yet"); }
    }
}
