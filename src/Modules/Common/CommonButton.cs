using System;
using System.Windows.Forms;
using System.Drawing;

namespace MockExamClient.Modules.Common
{
    public class CommonButton : Button
    {
        public Image BackImage { get; set; }
        public Color GlowColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public Color OuterBorderColor { get; set; }
        public bool MaskImage { get; set; }
    }
}
