/*
 * Covers its parent with a filled grey panel and centres a white bordered box on it that holds a
 * title strip, an optional close mark and one content control. ShowContent disposes any earlier
 * content, sizes the box to the content plus the title strip, shows and raises the mask, and then
 * recentres the box through OnResize. Clicking the close mark only raises OnDialogClose. The mask
 * stays visible until RemoveContent runs, either directly or at the start of the next ShowContent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Dialog
{
    /// <summary>
    /// 窗体内的遮罩对话框：遮住主体区域，居中显示标题栏与内容
    /// </summary>
    public class MaskDialog : Panel
    {
        /// <summary>
        /// Height of the title strip; it is also the close mark's width and height and the
        /// content's vertical offset.
        /// </summary>
        private const int TitleHeight = 32;

        public event DialogClose OnDialogClose;

        private readonly BasePanel panel_dialog;
        private readonly Label lb_title;
        private readonly Label lb_close;
        private Control content;

        public MaskDialog()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.FromArgb(150, 160, 170);
            Visible = false;

            panel_dialog = new BasePanel();
            panel_dialog.BackColor = Color.White;
            panel_dialog.BorderColor = Color.FromArgb(200, 226, 223);

            lb_title = new Label();
            lb_title.Dock = DockStyle.Top;
            lb_title.Height = TitleHeight;
            lb_title.TextAlign = ContentAlignment.MiddleLeft;
            lb_title.Padding = new Padding(10, 0, 0, 0);
            lb_title.BackColor = Color.FromArgb(221, 239, 246);
            lb_title.Font = new Font("微软雅黑", 11F);

            lb_close = new Label();
            lb_close.Text = "×";
            lb_close.Size = new Size(TitleHeight, TitleHeight);
            lb_close.TextAlign = ContentAlignment.MiddleCenter;
            lb_close.BackColor = lb_title.BackColor;
            lb_close.Font = new Font("微软雅黑", 12F);
            lb_close.Cursor = Cursors.Hand;
            lb_close.Click += delegate { Close(); };

            // The close mark is added before the title, so it sits in front of the docked title
            // strip at its right end.
            panel_dialog.Controls.Add(lb_close);
            panel_dialog.Controls.Add(lb_title);
            Controls.Add(panel_dialog);
        }

        /// <summary>
        /// 显示内容；内容以原尺寸居中，标题栏在上
        /// </summary>
        public void ShowContent(Control content, string title, bool showClose)
        {
            // Disposes any previous content, so the box holds only one content control at a time.
            // The Visible = false set there is undone below.
            RemoveContent();
            this.content = content;
            // Example: content of 400×300 gives a box of 400×332.
            panel_dialog.Size = new Size(content.Width, content.Height + TitleHeight);
            lb_title.Text = title;
            lb_close.Visible = showClose;
            // Puts the close mark at the right end of the title strip, for example at x = 368 in a
            // 400-wide box.
            lb_close.Location = new Point(panel_dialog.Width - TitleHeight, 0);
            content.Location = new Point(0, TitleHeight);
            // Docking is cleared so the content keeps its own size below the title strip.
            content.Dock = DockStyle.None;
            panel_dialog.Controls.Add(content);
            Visible = true;
            BringToFront();
            // Recentres the box right away, because swapping content may leave the mask's own size
            // unchanged and so raise no resize.
            OnResize(EventArgs.Empty);
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void Close()
        {
            // Hides and disposes nothing itself; with no subscriber, a click on the close mark has
            // no effect.
            if (OnDialogClose != null)
            {
                OnDialogClose();
            }
        }

        /// <summary>
        /// 隐藏并释放内容
        /// </summary>
        public void RemoveContent()
        {
            Visible = false;
            if (content != null)
            {
                panel_dialog.Controls.Remove(content);
                // The content is disposed here, so the same control cannot be shown again after
                // removal.
                content.Dispose();
                content = null;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Centres the box. Math.Max pins it to the top-left edge when the mask is smaller than
            // the box. Example: a mask of 800×600 and a box of 400×332 give (200, 134).
            panel_dialog.Location = new Point(Math.Max(0, (Width - panel_dialog.Width) / 2), Math.Max(0, (Height - panel_dialog.Height) / 2));
        }
    }
}
