using System;
using System.Windows.Forms;
using System.Drawing;

namespace MockExamClient.Modules.Common
{
    public class BasePanel : Panel
    {
        public Color BorderColor { get; set; }
    }
}
