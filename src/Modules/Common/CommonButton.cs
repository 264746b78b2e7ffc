/*
 * Flat button whose outer border and hover colours are stored in FlatAppearance, with an extra
 * inner border painted one pixel inside the edge in InnerBorderColor. BackImage also sets the
 * standard BackgroundImage, and MaskImage switches that image's layout between Stretch and Center.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 平面按钮：外边框、内边框、悬停光晕色与背景图
    /// </summary>
    public class CommonButton : Button
    {
        private Image _backImage;
        private Color _innerBorderColor = Color.White;

        public CommonButton()
        {
            FlatStyle = FlatStyle.Flat;
            OuterBorderColor = Color.Silver;
            // OuterBorderColor and GlowColor write straight into FlatAppearance, which only takes
            // effect because FlatStyle is set to Flat just above.
            GlowColor = Color.LightSkyBlue;
        }

        /// <summary>
        /// 背景图
        /// </summary>
        public Image BackImage
        {
            get { return _backImage; }
            set { _backImage = value; BackgroundImage = value; }
        }

        /// <summary>
        /// 悬停时的背景色
        /// </summary>
        public Color GlowColor
        {
            get { return FlatAppearance.MouseOverBackColor; }
            set { FlatAppearance.MouseOverBackColor = value; }
        }

        public Color InnerBorderColor
        {
            get { return _innerBorderColor; }
            set { _innerBorderColor = value; Invalidate(); }
        }

        public Color OuterBorderColor
        {
            get { return FlatAppearance.BorderColor; }
            set { FlatAppearance.BorderColor = value; }
        }

        /// <summary>
        /// 背景图是否拉伸铺满按钮
        /// </summary>
        public bool MaskImage
        {
            // Any layout other than Stretch, such as Tile or Zoom set directly, reads as false.
            get { return BackgroundImageLayout == ImageLayout.Stretch; }
            set { BackgroundImageLayout = value ? ImageLayout.Stretch : ImageLayout.Center; }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            using (Pen pen = new Pen(_innerBorderColor))
            {
                // The rectangle starts at 1,1 and measures Width - 3 by Height - 3, so it sits one
                // pixel inside the edge on every side; a 220 by 32 button gets a 217 by 29
                // rectangle.
                pevent.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            }
        }
    }
}
