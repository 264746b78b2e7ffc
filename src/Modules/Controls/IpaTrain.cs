using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using ScoreLibrary;

namespace MockExamClient.Modules.Controls
{
    public class IpaTrain : UserControl
    {
        public IpaTrain(string sectionId, string sectionTitle, string sectionCode, string typeCode) { throw new NotImplementedException("IpaTrain not written yet"); }
        public event LoadComplete OnLoadComplete;
        public void LoadContent(string sectionId, string sectionTitle, string sectionCode, string typeCode) { throw new NotImplementedException("IpaTrain not written yet"); }
        public void ChangeContent(string gradeId) { throw new NotImplementedException("IpaTrain not written yet"); }
        public void StopAction() { throw new NotImplementedException("IpaTrain not written yet"); }
        public void ShowScore(ScoreResult scoreResult) { throw new NotImplementedException("IpaTrain not written yet"); }
    }
}
