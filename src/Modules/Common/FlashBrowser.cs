/*
 * Web browser control that sends some mouse messages past its usual handling.
 */
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    public class FlashBrowser : WebBrowser
    {
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Mouse-activate and button-down messages go to default window processing, which
                // skips the WebBrowser handling.
                case 0x21:
                case 0x201:
                case 0x204:
                case 0x207:
                    DefWndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
    }
}
