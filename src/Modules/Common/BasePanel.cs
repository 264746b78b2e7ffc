/*
 * Panel that draws a one-pixel border in BorderColor after normal painting; changing the colour
 * invalidates the panel so the border repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 带边框的面板
    /// </summary>
    public class BasePanel : Panel
    {
        private Color _borderColor = Color.Silver;

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(_borderColor))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the client area.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
