/*
 * Builds the main window in code: a title bar with a logo and a changing title label, a menu bar
 * of owner-drawn PictureBox items, and a body panel that hosts screens and a MaskDialog.
 * Subclasses supply the screens by overriding ShowMenuContent, ResetContentPosition and Redraw;
 * OnLoad shows the first menu's content and OnResize calls the other two. While a mask dialog is
 * open, the menu bar is locked and drawn greyed. When isChildWindowFade is set, the window starts
 * transparent. Once WindowFadeEffect is called, a 50 ms timer raises its opacity to full and
 * OnLoadComplete is raised once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Controls;
using MockExamClient.Modules.Dialog;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 主窗体框架：标题区、菜单栏、主体区(Tag为"Root")与遮罩对话框，并负责淡入
    /// </summary>
    public class FrameWindow : Form
    {
        public event LoadComplete OnLoadComplete;

        #region 菜单
        /// <summary>
        /// 菜单图片名与显示文字
        /// </summary>
        private static readonly string[,] menus =
        {
            { "pb_gradeAll", "全部年级" },
            { "pb_grade7", "七年级" },
            { "pb_grade8", "八年级" },
            { "pb_grade9", "九年级" },
            { "pb_history_score", "历史成绩" },
            { "pb_personal_center", "个人中心" }
        };
        /// <summary>
        /// While true, menu clicks are ignored and item text is drawn light grey; ShowMaskDialog
        /// sets it and closing the dialog clears it.
        /// </summary>
        private bool menuBarLock = false;
        private readonly Font menuFont = new Font("微软雅黑", 11F);
        /// <summary>
        /// Item drawn highlighted; null until OnLoad selects the first item, and while null
        /// ShowMenuTitle shows an empty title.
        /// </summary>
        private PictureBox currentMenu;
        #endregion

        #region 淡入
        /// <summary>
        /// 首次内容加载完成后淡入窗体
        /// </summary>
        protected bool isChildWindowFade = false;
        /// <summary>
        /// 首次内容是否已加载完成
        /// </summary>
        protected bool loadFinished = false;
        protected Timer fadeTimer;
        #endregion

        #region UI Property Fields
        private Panel panel_title;
        private Label lb_logo;
        private Label lb_title;
        private FlowLayoutPanel panel_menu;
        private Panel panel_body;
        private MaskDialog maskDialog;
        #endregion

        public FrameWindow()
        {
            fadeTimer = new Timer();
            // Each tick adds 0.1 opacity, so a fade from 0 takes about ten ticks, roughly half a
            // second.
            fadeTimer.Interval = 50;
            fadeTimer.Tick += new EventHandler(fadeTimer_Tick);

            this.Text = "英语口语模拟考试";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;

            panel_body = new Panel();
            panel_body.Dock = DockStyle.Fill;
            panel_body.Tag = "Root";
            panel_body.BackColor = Color.White;

            panel_menu = new FlowLayoutPanel();
            panel_menu.Dock = DockStyle.Top;
            panel_menu.Height = 40;
            panel_menu.BackColor = Color.FromArgb(70, 130, 180);
            // Each row of menus becomes one 110 by 40 item. Column 0 is its Name, used to find it
            // and passed to ShowMenuContent. Column 1 is its Tag, which menu_Paint draws and
            // ShowMenuTitle shows.
            for (int i = 0; i < menus.GetLength(0); i++)
            {
                PictureBox menu = new PictureBox();
                menu.Name = menus[i, 0];
                menu.Tag = menus[i, 1];
                menu.Size = new Size(110, 40);
                menu.Margin = new Padding(0);
                menu.Cursor = Cursors.Hand;
                menu.Paint += new PaintEventHandler(menu_Paint);
                menu.Click += new EventHandler(menu_Click);
                panel_menu.Controls.Add(menu);
            }

            panel_title = new Panel();
            panel_title.Dock = DockStyle.Top;
            panel_title.Height = 50;
            panel_title.BackColor = Color.FromArgb(225, 232, 240);
            lb_logo = new Label();
            lb_logo.Text = "英语口语模拟考试";
            lb_logo.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            lb_logo.AutoSize = true;
            lb_logo.Location = new Point(15, 10);
            lb_title = new Label();
            lb_title.Font = new Font("微软雅黑", 12F);
            lb_title.AutoSize = true;
            lb_title.Location = new Point(260, 16);
            panel_title.Controls.Add(lb_logo);
            panel_title.Controls.Add(lb_title);

            maskDialog = new MaskDialog();
            maskDialog.OnDialogClose += new DialogClose(maskDialog_OnDialogClose);
            panel_body.Controls.Add(maskDialog);

            // Docking lays out the last-added control first, so the title sits at the very top,
            // the menu below it, and the Fill body takes the rest.
            this.Controls.Add(panel_body);
            this.Controls.Add(panel_menu);
            this.Controls.Add(panel_title);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (isChildWindowFade)
            {
                // Opacity is zeroed before the form is first shown, so the window does not appear
                // before fading in.
                this.Opacity = 0;
            }
            // The first entry is shown and highlighted directly, not through menu_Click, so the
            // lock check is skipped.
            ShowMenuContent("pb_gradeAll");
            selectMenu(panel_menu.Controls["pb_gradeAll"] as PictureBox);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Subclasses reposition and redraw their content on every size change.
            ResetContentPosition();
            Redraw();
        }

        #region 菜单栏
        private void menu_Click(object sender, EventArgs e)
        {
            if (menuBarLock)
            {
                return;
            }
            PictureBox menu = (PictureBox)sender;
            selectMenu(menu);
            ShowMenuContent(menu.Name);
        }

        private void selectMenu(PictureBox menu)
        {
            currentMenu = menu;
            ShowMenuTitle();
            // Invalidate(true) repaints every item, so the previous selection loses its highlight.
            panel_menu.Invalidate(true);
        }

        private void menu_Paint(object sender, PaintEventArgs e)
        {
            PictureBox menu = (PictureBox)sender;
            // The selected item gets a darker blue; the others get the bar colour.
            Color back = menu == currentMenu ? Color.FromArgb(30, 90, 150) : panel_menu.BackColor;
            e.Graphics.Clear(back);
            TextRenderer.DrawText(e.Graphics, menu.Tag.ToString(), menuFont, menu.ClientRectangle,
                menuBarLock ? Color.LightGray : Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// 锁定或解锁菜单栏
        /// </summary>
        public void SetMenuBarLock(bool flag)
        {
            menuBarLock = flag;
            panel_menu.Invalidate(true);
        }

        /// <summary>
        /// 显示菜单对应的内容，由子类实现
        /// </summary>
        public virtual void ShowMenuContent(string menuName)
        {
        }
        #endregion

        #region 标题
        /// <summary>
        /// 显示当前菜单的标题
        /// </summary>
        public void ShowMenuTitle()
        {
            lb_title.Text = currentMenu == null ? "" : currentMenu.Tag.ToString();
        }

        /// <summary>
        /// 显示试卷标题
        /// </summary>
        public void ShowPaperTitle(string paperTitle)
        {
            lb_title.Text = paperTitle;
        }

        /// <summary>
        /// 在当前标题后显示导航标题
        /// </summary>
        /// <param name="navTitle">导航标题</param>
        /// <param name="isMenuTitle">true：以它替换标题；false：接在当前菜单标题之后</param>
        public void SetNavTitle(string navTitle, bool isMenuTitle)
        {
            ShowMenuTitle();
            // With current menu 历史成绩 and isMenuTitle false, navTitle X gives "历史成绩 > X"; with no
            // current menu, or isMenuTitle true, the title is just X.
            lb_title.Text = isMenuTitle || lb_title.Text == "" ? navTitle : lb_title.Text + " > " + navTitle;
        }
        #endregion

        #region 主体区
        /// <summary>
        /// 主体区大小
        /// </summary>
        public Size BodySize
        {
            get { return panel_body.ClientSize; }
        }

        /// <summary>
        /// 把界面加入主体区
        /// </summary>
        public void AddControl(Control control)
        {
            panel_body.Controls.Add(control);
            // New content is brought to the front, then the mask dialog, if visible, is raised
            // above it so it keeps covering the body.
            control.BringToFront();
            if (maskDialog.Visible)
            {
                maskDialog.BringToFront();
            }
        }

        /// <summary>
        /// 调整主体区内容位置，由子类实现
        /// </summary>
        public virtual void ResetContentPosition()
        {
        }

        /// <summary>
        /// 重绘当前内容，由子类实现
        /// </summary>
        public virtual void Redraw()
        {
        }
        #endregion

        #region 对话框
        /// <summary>
        /// 在主体区显示遮罩对话框
        /// </summary>
        public void ShowMaskDialog(UserControl content, string title, bool showClose)
        {
            // A SelectPaper content can close the mask through its own OnDialogClose, wired to the
            // same handler; each call with the same control attaches another handler.
            SelectPaper selectPaper = content as SelectPaper;
            if (selectPaper != null)
            {
                selectPaper.OnDialogClose += new DialogClose(maskDialog_OnDialogClose);
            }
            // Locking first means menu clicks are ignored while the dialog is up.
            SetMenuBarLock(true);
            maskDialog.ShowContent(content, title, showClose);
        }

        /// <summary>
        /// 关闭遮罩对话框
        /// </summary>
        public void maskDialog_OnDialogClose()
        {
            maskDialog.RemoveContent();
            // Resets the label to the current menu's title, replacing any paper or navigation
            // title shown meanwhile.
            ShowMenuTitle();
            SetMenuBarLock(false);
        }

        public void ShowMsgDialog(string msg, string caption)
        {
            MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowErrorDialog(string msg, string caption)
        {
            MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 淡入
        /// <summary>
        /// 首次内容加载完成：开始淡入并通知一次
        /// </summary>
        public void WindowFadeEffect()
        {
            // loadFinished makes later calls return early, so the fade starts and OnLoadComplete
            // fires only the first time.
            if (loadFinished)
            {
                return;
            }
            loadFinished = true;
            // The timer also starts when isChildWindowFade is false; the first tick then finds
            // Opacity at 1 and stops it.
            fadeTimer.Enabled = true;
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            if (!loadFinished)
            {
                return;
            }
            if (this.Opacity >= 1)
            {
                fadeTimer.Enabled = false;
                return;
            }
            // Math.Min caps the value at 1, so the next tick sees 1 and stops the timer.
            this.Opacity = Math.Min(1, this.Opacity + 0.1);
        }
        #endregion
    }
}
