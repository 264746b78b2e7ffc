using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    public class SpecialTrain : UserControl
    {
        public SpecialTrain(string sectionId, string sectionTitle, string sectionCode, string typeCode) { throw new NotImplementedException("SpecialTrain not written yet"); }
        public event LoadComplete OnLoadComplete;
        public void LoadContent(string sectionId, string sectionTitle, string sectionCode, string typeCode) { throw new NotImplementedException("SpecialTrain not written yet"); }
        public void ChangeContent(string gradeId) { throw new NotImplementedException("SpecialTrain not written yet"); }
        public void StopAction() { throw new NotImplementedException("SpecialTrain not written yet"); }
    }
}
