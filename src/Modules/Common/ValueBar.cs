/*
 * A clickable volume bar. Mouse presses and left-button drags map the horizontal position to a
 * value between MinValue and MaxValue. The bar raises valueChange only when the clamped value
 * differs, and repaints a middle band filled in proportion to the value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 音量条：点击或拖动改变数值
    /// </summary>
    public class ValueBar : BasePictureBox
    {
        public delegate void ValueChange(object sender, EventArgs e);
        public event ValueChange valueChange;

        private int _value;
        private int _minValue = 0;
        private int _maxValue = 100;

        public ValueBar()
        {
            EmptyColor = Color.White;
            ValueColor = Color.LightBlue;
            Cursor = Cursors.Hand;
        }

        public int Value
        {
            get { return _value; }
            // The setter clamps into [_minValue, _maxValue] and repaints, so Value never leaves
            // the range.
            set { _value = Math.Max(_minValue, Math.Min(_maxValue, value)); Invalidate(); }
        }

        public int MinValue
        {
            get { return _minValue; }
            // Reassigning Value re-clamps the current value against the new bound.
            set { _minValue = value; Value = _value; }
        }

        public int MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; Value = _value; }
        }

        public Color EmptyColor { get; set; }
        public Color ValueColor { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            setValueAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                setValueAt(e.X);
            }
        }

        private void setValueAt(int x)
        {
            if (!Enabled || Width <= 0)
            {
                return;
            }
            // Example: range 0–100, Width 200, x = 50 gives 0 + round(100 × 50 / 200) = 25. A drag
            // past either edge gives a value outside the range, which the Value setter clamps.
            int value = _minValue + (int)Math.Round((_maxValue - _minValue) * (double)x / Width);
            // Comparing the clamped value stops a drag beyond an edge from raising valueChange
            // repeatedly when nothing changed.
            if (Math.Max(_minValue, Math.Min(_maxValue, value)) != _value)
            {
                Value = value;
                if (valueChange != null)
                {
                    valueChange(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Rectangle bar = new Rectangle(0, Height / 3, Width - 1, Height / 3);
            using (SolidBrush empty = new SolidBrush(EmptyColor))
            using (SolidBrush filled = new SolidBrush(Enabled ? ValueColor : Color.Silver))
            {
                pe.Graphics.FillRectangle(empty, bar);
                // Keeping the range at least 1 avoids a division by zero when MinValue equals
                // MaxValue.
                int range = Math.Max(1, _maxValue - _minValue);
                // Example: value 25 of 0–100 on a 199-pixel bar fills 25 × 199 / 100 = 49 pixels.
                pe.Graphics.FillRectangle(filled, bar.X, bar.Y, (_value - _minValue) * bar.Width / range, bar.Height);
            }
            pe.Graphics.DrawRectangle(Pens.Silver, bar);
        }
    }
}
