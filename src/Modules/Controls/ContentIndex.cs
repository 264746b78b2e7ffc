/*
 * Lists a grade's sections as clickable tiles. LoadContent requests the section list
 * asynchronously. The completion handler rebuilds the tiles, shows an error label on failure, and
 * raises OnLoadComplete either way. Clicking a tile maps the section code to a type code and asks
 * MainForm to open that section, or shows a notice when the code has no mapping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.SystemManageService;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 年级小节目录：每个小节一块，点击进入该小节
    /// </summary>
    public partial class ContentIndex : UserControl
    {
        public event LoadComplete OnLoadComplete;

        /// <summary>
        /// Replaced on each LoadContent call; the previous instance is disposed first.
        /// </summary>
        private SystemManageService.SystemManageService systemManageService;

        #region UI Property Fields
        private FlowLayoutPanel panel_sections;
        private Label lb_info;
        #endregion

        public ContentIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载年级的小节
        /// </summary>
        /// <param name="gradeId">GradeAll、Grade7、Grade8或Grade9</param>
        public void LoadContent(string gradeId)
        {
            if (systemManageService != null)
            {
                systemManageService.Dispose();
            }
            systemManageService = CommonService.GetSystemManageService();
            systemManageService.GetContentListCompleted += new GetContentListCompletedEventHandler(GetContentListCompleted);
            systemManageService.GetContentListAsync(gradeId);
        }

        private void GetContentListCompleted(object sender, GetContentListCompletedEventArgs e)
        {
            panel_sections.Controls.Clear();
            lb_info.Visible = false;
            try
            {
                // Reading e.Result rethrows a failed web call wrapped in a
                // TargetInvocationException, so the catch below also covers network and server
                // errors.
                foreach (Section section in e.Result)
                {
                    panel_sections.Controls.Add(createTile(section));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogInfo("加载小节失败", ex);
                // Taking the inner exception when there is one shows the underlying failure's
                // message rather than the wrapper's.
                lb_info.Text = "加载失败：" + (ex.InnerException ?? ex).Message;
                lb_info.Visible = true;
            }
            // Runs on success and on failure alike, so the error label is centred whenever it is
            // shown.
            ResetContentPosition();
            if (OnLoadComplete != null)
            {
                OnLoadComplete();
            }
        }

        private Label createTile(Section section)
        {
            Label tile = new Label();
            tile.Name = section.Code;
            tile.Text = section.Name;
            // The Section object is kept in Tag so the click handler can recover it without a
            // lookup.
            tile.Tag = section;
            tile.Size = new Size(190, 60);
            tile.Margin = new Padding(10);
            tile.TextAlign = ContentAlignment.MiddleCenter;
            tile.Font = new Font("微软雅黑", 13F);
            tile.BackColor = Color.FromArgb(221, 239, 246);
            tile.BorderStyle = BorderStyle.FixedSingle;
            tile.Cursor = Cursors.Hand;
            tile.Click += new EventHandler(tile_Click);
            return tile;
        }

        private void tile_Click(object sender, EventArgs e)
        {
            Section section = (Section)((Control)sender).Tag;
            string typeCode;
            // A section whose code has no entry in TypeCodeDic cannot be opened; the user is told,
            // and nothing else happens.
            if (!CommonService.TypeCodeDic.TryGetValue(section.Code, out typeCode))
            {
                ((MainForm)ParentForm).ShowMsgDialog("暂不支持该小节：" + section.Name, "提示");
                return;
            }
            ((MainForm)ParentForm).ShowSubContent(section.Id, section.Name, section.Code, typeCode);
        }

        /// <summary>
        /// 铺满主体区，小节块按行排列
        /// </summary>
        public void ResetContentPosition()
        {
            this.Dock = DockStyle.Fill;
            // Example: at 965 × 530, a 200 × 20 label lands at (382, 255).
            lb_info.Location = new Point((Width - lb_info.Width) / 2, (Height - lb_info.Height) / 2);
        }
    }
}
