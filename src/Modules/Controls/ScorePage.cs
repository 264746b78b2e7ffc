/*
 * Paints a framed panel background from eight skin images: the four corners are copied at their
 * own size, the top and bottom edges are tiled between the corners, and the left and right edges
 * are tiled between the top and bottom rows. The constructor loads the pieces from the project
 * resources and hooks Disposed, so the pieces are released together with the control. Each
 * background paint builds the frame in an off-screen bitmap the size of the client area and copies
 * it onto the paint graphics in one call. ResizeRedraw makes every size change repaint the whole
 * frame with new span lengths, and the interior stays white.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MockExamClient.Modules.Controls
{
    public class ScorePage : Panel
    {
        /// <summary>
        /// The frame pieces are read during painting only for their size and pixels. The Disposed
        /// handler releases each one and sets it to null.
        /// </summary>
        private Image _leftTopImage;
        private Image _centerTopImage;
        private Image _rightTopImage;
        private Image _middleLeftImage;
        private Image _middleRightImage;
        private Image _leftBottomImage;
        private Image _centerBottomImage;
        private Image _rightBottomImage;
        private System.ComponentModel.IContainer components;

        #region 生命周期函数
        public ScorePage()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint routes all painting through WM_PAINT, and
            // OptimizedDoubleBuffer stops the multi-step composite from flickering. ResizeRedraw
            // invalidates the whole client area on a resize, so the stretched edges are redrawn
            // rather than only the newly exposed strip.
            this.SetStyle(
        ControlStyles.ContainerControl
            | ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw
            | ControlStyles.Selectable
            | ControlStyles.SupportsTransparentBackColor
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.OptimizedDoubleBuffer, true);
            // SupportsTransparentBackColor must already be set for this assignment to be accepted.
            // Otherwise WinForms rejects a transparent back color with an exception.
            this.BackColor = Color.Transparent;
            // Applies the style bits set above to the existing window.
            this.UpdateStyles();
            

            _leftTopImage = MockExamClient.Properties.Resources.score_left_top;
            _centerTopImage = MockExamClient.Properties.Resources.score_center_top;
            _rightTopImage = MockExamClient.Properties.Resources.score_right_top;
            _middleLeftImage = MockExamClient.Properties.Resources.score_middle_left;
            _middleRightImage = MockExamClient.Properties.Resources.score_middle_right;
            _leftBottomImage = MockExamClient.Properties.Resources.score_left_bottom;
            _centerBottomImage = MockExamClient.Properties.Resources.score_center_bottom;
            _rightBottomImage = MockExamClient.Properties.Resources.score_right_bottom;

            // Component disposal raises Disposed, so this handler releases the images after
            // Dispose(bool) runs, even though that method never names them.
            this.Disposed += new EventHandler(uc_score_page_Disposed);
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_score_page_Disposed(object sender, EventArgs e)
        {
            // Each piece is checked for null and cleared after disposal, so a repeated Disposed
            // notification does nothing. The order of the eight releases does not matter.
            if (_leftTopImage != null)
            {
                _leftTopImage.Dispose();
                _leftTopImage = null;
            }

            if (_centerTopImage != null)
            {
                _centerTopImage.Dispose();
                _centerTopImage = null;
            }

            if (_rightTopImage != null)
            {
                _rightTopImage.Dispose();
                _rightTopImage = null;
            }

            if (_middleLeftImage != null)
            {
                _middleLeftImage.Dispose();
                _middleLeftImage = null;
            }

            if (_middleRightImage != null)
            {
                _middleRightImage.Dispose();
                _middleRightImage = null;
            }


            if (_leftBottomImage != null)
            {
                _leftBottomImage.Dispose();
                _leftBottomImage = null;
            }

            if (_centerBottomImage != null)
            {
                _centerBottomImage.Dispose();
                _centerBottomImage = null;
            }

            if (_rightBottomImage != null)
            {
                _rightBottomImage.Dispose();
                _rightBottomImage = null;
            }
        }


        /// <summary>
        /// Replaces the default background fill with the frame composite. Any exception from the
        /// drawing steps is swallowed, so a failed pass leaves the background unpainted instead of
        /// raising an error.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                // The pieces are placed in client coordinates, so the composite covers the whole
                // client area and the paint clip keeps what is drawn to the invalidated part.
                Bitmap memoryImage = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                using (Graphics g = Graphics.FromImage(memoryImage))
                {
                    TextureBrush tBrush = null;
                    // White shows through wherever no piece is drawn, which includes the whole
                    // interior.
                    g.Clear(Color.White);

                    #region 上部
                    int leftTopWidth = _leftTopImage.Width;
                    int rightTopWidth = _rightTopImage.Width;

                    // Width of the top and bottom spans between the corners. A 300 px client with
                    // 20 px corners gives 260. If the client is narrower than both corners
                    // together, the width is zero or less, the Bitmap below throws, and the pass
                    // ends in the catch.
                    int centerWidth = this.ClientSize.Width - leftTopWidth - rightTopWidth;

                    #region 左上角
                    // Height of the side spans, worked out from the left corner heights only. The
                    // right-side pieces are placed in the same rows.
                    int middleBarHeight = this.ClientSize.Height - _leftTopImage.Height - _leftBottomImage.Height;
                    int px = 0;
                    int py = 0;
                    Rectangle rectDst = new Rectangle(px, py, _leftTopImage.Width, _leftTopImage.Height);
                    Rectangle rectSrc = new Rectangle(0, 0, _leftTopImage.Width, _leftTopImage.Height);
                    g.DrawImage(_leftTopImage, rectDst, rectSrc, GraphicsUnit.Pixel);

                    #endregion

                    px += _leftTopImage.Width;

                    #region 中部bar
                    // The edge is tiled into its own bitmap exactly centerWidth wide, so the
                    // tiling starts at that bitmap's origin rather than at the client origin.
                    Bitmap centerTopImage = new Bitmap(centerWidth, _centerTopImage.Height);
                    using (Graphics g_temp = Graphics.FromImage(centerTopImage))
                    {
                        rectDst = new Rectangle(0, 0, centerWidth, _centerTopImage.Height);
                        rectSrc = new Rectangle(0, 0, _centerTopImage.Width, _centerTopImage.Height);
                        tBrush = new TextureBrush(_centerTopImage, rectSrc);
                        // TileFlipX repeats the piece across the span and mirrors every second
                        // copy, so neighbouring copies meet at matching edges.
                        tBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                        g_temp.FillRectangle(tBrush, rectDst);
                        tBrush.Dispose();
                    }
                    g.DrawImage(centerTopImage, new Point(px, py));
                    #endregion

                    #region 右上角
                    // Right pieces sit one pixel further left than the client edge allows. With a
                    // 300 px client and a 20 px corner, x is 279, so the corner overlaps the
                    // span's last column (which ends at 280), and column 299 stays white.
                    px = this.ClientSize.Width - _rightTopImage.Width - 1;
                    rectDst = new Rectangle(px, py, _rightTopImage.Width, _rightTopImage.Height);
                    rectSrc = new Rectangle(0, 0, _rightTopImage.Width, _rightTopImage.Height);
                    g.DrawImage(_rightTopImage, rectDst, rectSrc, GraphicsUnit.Pixel);
                    #endregion
                    

                    #endregion

                    #region 左中
                    px = 0;
                    // The side spans start just below the top-left corner and run middleBarHeight
                    // pixels, ending where the bottom corners begin.
                    py = _leftTopImage.Height;
                    Bitmap middleLeftImage = new Bitmap(_middleLeftImage.Width, middleBarHeight);
                    using (Graphics g_temp = Graphics.FromImage(middleLeftImage))
                    {
                        rectDst = new Rectangle(0, 0, _middleLeftImage.Width, middleBarHeight); 
                        rectSrc = new Rectangle(0, 0, _middleLeftImage.Width, _middleLeftImage.Height);
                        tBrush = new TextureBrush(_middleLeftImage, rectSrc);
                        // TileFlipY repeats the piece down the span, mirroring every second copy
                        // vertically.
                        tBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipY;
                        g_temp.FillRectangle(tBrush, rectDst);
                        tBrush.Dispose();
                    }
                    g.DrawImage(middleLeftImage, new Point(px, py));
                    #endregion

                    #region 右中
                    // Uses the same one-pixel inset as the right corners, so the right edge lines
                    // up with them.
                    px = this.ClientSize.Width - _middleRightImage.Width - 1;
                    py = _leftTopImage.Height;
                    Bitmap middleRightImage = new Bitmap(_middleRightImage.Width, middleBarHeight);
                    using (Graphics g_temp = Graphics.FromImage(middleRightImage))
                    {
                        rectDst = new Rectangle(0, 0, _middleRightImage.Width, middleBarHeight);
                        rectSrc = new Rectangle(0, 0, _middleRightImage.Width, _middleRightImage.Height);
                        tBrush = new TextureBrush(_middleRightImage, rectSrc);
                        tBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipY;
                        g_temp.FillRectangle(tBrush, rectDst);
                        tBrush.Dispose();
                    }
                    g.DrawImage(middleRightImage, new Point(px, py));
                    #endregion

                    #region 左下角
                    px = 0;
                    // The bottom row is anchored to the client bottom using the left-bottom corner
                    // height. The bottom span and the right-bottom corner reuse this py.
                    py = this.ClientSize.Height - _leftBottomImage.Height;
                    rectDst = new Rectangle(px, py,  _leftBottomImage.Width, _leftBottomImage.Height);
                    rectSrc = new Rectangle(0, 0,  _leftBottomImage.Width, _leftBottomImage.Height);
                    g.DrawImage(_leftBottomImage, rectDst, rectSrc, GraphicsUnit.Pixel);

                    // The bottom span starts after the left-bottom corner, but its width,
                    // centerWidth, comes from the top corner widths.
                    px = _leftBottomImage.Width;
                    #region 中部bar
                    Bitmap centerBottomImage = new Bitmap(centerWidth, _centerBottomImage.Height);
                    using (Graphics g_temp = Graphics.FromImage(centerBottomImage))
                    {
                        rectDst = new Rectangle(0, 0, centerWidth, _centerBottomImage.Height);
                        rectSrc = new Rectangle(0, 0, _centerBottomImage.Width, _centerBottomImage.Height);
                        tBrush = new TextureBrush(_centerBottomImage, rectSrc);
                        tBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                        // This brush is not released inside the block. It stays in tBrush and is
                        // released after the composite has been copied.
                        g_temp.FillRectangle(tBrush, rectDst);
                    }
                    g.DrawImage(centerBottomImage, new Point(px, py));
                    #endregion

                    #region 右下角
                    px = this.ClientSize.Width - _rightBottomImage.Width - 1;
                    rectDst = new Rectangle(px, py, _rightBottomImage.Width, _rightBottomImage.Height);
                    rectSrc = new Rectangle(0, 0, _rightBottomImage.Width, _rightBottomImage.Height);
                    g.DrawImage(_rightBottomImage, rectDst, rectSrc, GraphicsUnit.Pixel);
                    #endregion
                    #endregion

                    // Only this call draws to the screen graphics; every earlier step draws
                    // off-screen.
                    e.Graphics.DrawImage(memoryImage, 0, 0);

                    // At this point tBrush holds the bottom-edge brush, the only brush not yet
                    // released. The four strip bitmaps can be released now because their content
                    // is already in memoryImage.
                    tBrush.Dispose();
                    centerTopImage.Dispose();
                    middleLeftImage.Dispose();
                    middleRightImage.Dispose();
                    centerBottomImage.Dispose();
                }

                memoryImage.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer components. base.Dispose then raises Disposed, which runs the
        /// handler above to release the frame pieces.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region #Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uc_score_page
            // 
            this.Name = "uc_score_page";
            this.Size = new System.Drawing.Size(300, 300);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
