using System;
using System.Drawing;

namespace MockExamClient.Modules.Common
{
    public class ValueBar : BasePictureBox
    {
        public delegate void ValueChange(object sender, EventArgs e);
        public event ValueChange valueChange;
        public int Value { get; set; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public Color EmptyColor { get; set; }
        public Color ValueColor { get; set; }
    }
}
