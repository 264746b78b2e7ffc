using System;
using System.Windows.Forms;
using System.Drawing;

namespace MockExamClient.Modules.Common
{
    public class FrameWindow : Form
    {
        protected bool isChildWindowFade;
        protected bool loadFinished;
        protected Timer fadeTimer = new Timer();
        public event LoadComplete OnLoadComplete;
        public Size BodySize { get { throw new NotImplementedException("FrameWindow not written yet"); } }
        public virtual void ShowMenuContent(string menuName) { throw new NotImplementedException("FrameWindow not written yet"); }
        public virtual void ResetContentPosition() { throw new NotImplementedException("FrameWindow not written yet"); }
        public virtual void Redraw() { throw new NotImplementedException("FrameWindow not written yet"); }
        public void SetMenuBarLock(bool flag) { throw new NotImplementedException("FrameWindow not written yet"); }
        public void AddControl(Control control) { throw new NotImplementedException("FrameWindow not written yet"); }
        public void WindowFadeEffect() { throw new NotImplementedException("FrameWindow not written yet"); }
        public void ShowMaskDialog(UserControl content, string title, bool showClose) { throw new NotImplementedException("FrameWindow not written yet"); }
        public void maskDialog_OnDialogClose() { throw new NotImplementedException("FrameWindow not written yet"); }
        public void ShowPaperTitle(string paperTitle) { throw new NotImplementedException("FrameWindow not written yet"); }
        public void ShowMenuTitle() { throw new NotImplementedException("FrameWindow not written yet"); }
        public void ShowErrorDialog(string msg, string caption) { throw new NotImplementedException("FrameWindow not written yet"); }
        public void ShowMsgDialog(string msg, string caption) { throw new NotImplementedException("FrameWindow not written yet"); }
    }
}
