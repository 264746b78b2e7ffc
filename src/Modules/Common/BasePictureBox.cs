/*
 * Paints a picture box whose background imitates what lies behind it: it copies the slice of
 * ParentBackImage at its own height within an ancestor tagged "Root", or else fills with
 * ParentBackColor. The constructor turns on user painting and double buffering. OnPaintBackground
 * then asks getRootLocation for the offset, draws into a buffer and renders that buffer onto the
 * control. Callers set the two Parent properties to match the real background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    public class BasePictureBox : PictureBox
    {
        private IContainer components;

        public Image ParentBackImage { get; set; }
        public Color ParentBackColor { get; set; }

        public BasePictureBox()
        {
            InitializeComponent();

            // ResizeRedraw makes a resize repaint the whole box, so the copied slice is redrawn at
            // the new size.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw | ControlStyles.Selectable |
               ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = Color.Transparent;
            UpdateStyles(); 

            // This colour is the fill until a caller sets one that matches the real parent.
            this.ParentBackColor = SystemColors.Control;
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Point rootLocation = new Point();
            getRootLocation(this, ref rootLocation);

            Graphics clientGraphics = e.Graphics;
            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            // The buffer covers only the clip rectangle, and everything is drawn there first so it
            // reaches the screen in one Render call, without flicker.
            BufferedGraphics bufferedGraphics = context.Allocate(clientGraphics, e.ClipRectangle);

            using (System.Drawing.Graphics g = bufferedGraphics.Graphics)
            {
                g.Clear(Color.Transparent);
                // Only the vertical offset matters, because the slice always starts at the image's
                // left edge.
                int deltaHeight = rootLocation.Y;
                // Below the parent image there is nothing to copy, so the box takes the parent colour.
                if (ParentBackImage != null && deltaHeight < ParentBackImage.Height)
                {
                    g.Clear(Color.FromArgb(255,255,255));
                    Rectangle destRect, srcRect;
                    TextureBrush tBrush = null;
                    Bitmap resizedimage = new Bitmap(this.Width, this.Height);
                    using (Graphics gp = Graphics.FromImage(resizedimage))
                    {
                        destRect = new Rectangle(0, 0, this.Width, this.Height);
                        // Example: at Y 40 in an image 300 pixels high, the slice starts at row 40
                        // and is 260 rows tall.
                        srcRect = new Rectangle(0, deltaHeight, this.ParentBackImage.Width, this.ParentBackImage.Height - deltaHeight);
                        tBrush = new TextureBrush(this.ParentBackImage, srcRect);
                        tBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                        gp.FillRectangle(tBrush, destRect);

                    }

                    g.DrawImage(resizedimage, new Point(0, 0));
                    resizedimage.Dispose();
                    tBrush.Dispose();
                }
                else
                {
                    g.Clear(ParentBackColor);
                }
                bufferedGraphics.Render(clientGraphics);
            }

            bufferedGraphics.Dispose();
        }

        private void getRootLocation(Control ctl, ref Point rootLocation)
        {
            // Walks up the parents until one whose Tag is "Root", adding the offset of each level;
            // where the chain ends without one, the offset within the top-level control is used.
            if (ctl.Parent == null)
            {
                return;
            }
            // The offset is added before the parent's Tag is checked, so a box at Top 10 inside a
            // panel at Top 30 that sits under the root gives Y 40.
            rootLocation += new Size(ctl.Left, ctl.Top);
            if (ctl.Parent.Tag != null && ctl.Parent.Tag.ToString() == "Root")
            {
                return;
            }

            getRootLocation(ctl.Parent, ref rootLocation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
