using System;
using System.Windows.Forms;
using MockExamClient.MSQBService;
using MockExamClient.QuestionManageService;

namespace MockExamClient.Modules.Controls
{
    public class MockExam : UserControl
    {
        public MockExam(MsPaper paper, Training training) { throw new NotImplementedException("MockExam not written yet"); }
        public void LoadContent(MsPaper paper, Training training) { throw new NotImplementedException("MockExam not written yet"); }
    }
}
