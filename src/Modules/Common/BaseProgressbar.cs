/*
 * Progress bar drawn on a BasePictureBox: a white background, a fill whose width is the clamped
 * ProgressValue fraction of the control width, and a silver border. ColorIndex picks the fill from
 * a two-colour table, and setting either property invalidates the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 进度条
    /// </summary>
    public class BaseProgressbar : BasePictureBox
    {
        /// <summary>
        /// 进度颜色，按ColorIndex选取
        /// </summary>
        private static readonly Color[] progressColors = { Color.FromArgb(70, 130, 180), Color.FromArgb(60, 160, 90) };

        private int colorIndex;
        private float progressValue;

        public int ColorIndex
        {
            get { return colorIndex; }
            set { colorIndex = value; Invalidate(); }
        }

        /// <summary>
        /// 进度，0到1
        /// </summary>
        public float ProgressValue
        {
            get { return progressValue; }
            set { progressValue = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Rectangle bar = new Rectangle(0, 0, Width - 1, Height - 1);
            pe.Graphics.FillRectangle(Brushes.White, bar);
            // Values outside 0 to 1 are clamped: 1.4 draws a full bar and -0.2 an empty one.
            float value = System.Math.Max(0f, System.Math.Min(1f, progressValue));
            // Abs and modulo keep the index in range: 3 and -3 both pick entry 1.
            using (SolidBrush brush = new SolidBrush(progressColors[System.Math.Abs(colorIndex) % progressColors.Length]))
            {
                // For example, a width of 200 with a value of 0.25 fills 50 pixels from the left.
                pe.Graphics.FillRectangle(brush, 0, 0, (int)(Width * value), Height);
            }
            pe.Graphics.DrawRectangle(Pens.Silver, bar);
        }
    }
}
