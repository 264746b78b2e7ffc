using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    public class PaperItem : UserControl
    {
        public event Selected OnSelected;
        public PaperItem(string id, string title) { throw new NotImplementedException("PaperItem not written yet"); }
        public string Id { get; private set; }
        public string Title { get; private set; }
    }
}
