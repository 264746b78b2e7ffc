/*
 * Lists the papers of one section so the user can pick one. On load, and again through
 * LoadContent, a spinner is put in the flow panel and the content list for sectionId is requested
 * asynchronously from the system manage service. The completion handler replaces the panel's
 * children with one PaperItem for each returned Section. Picking an item stores its id and title
 * and raises OnSelected with both as a two-element array. OK raises the stored pick again, or
 * shows a prompt when nothing is picked, and cancel raises OnDialogClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.SystemManageService;
using MockExamClient.Properties;

namespace MockExamClient.Modules.Controls
{
    public partial class SelectPaper : UserControl
    {
        /// <summary>
        /// Raised only by the cancel button, with no arguments.
        /// </summary>
        public event DialogClose OnDialogClose;
        public event Selected OnSelected;
        /// <summary>
        /// Stays empty until an item is picked; btn_ok_Click reads an empty id as nothing chosen.
        /// </summary>
        private string paperId = "";
        private string paperTitle="";

        /// <summary>
        /// The completion handler is attached here, but no request is sent until OnLoad or
        /// LoadContent.
        /// </summary>
        public SelectPaper(string sectionId)
        {
            this.sectionId = sectionId;

            // Created before InitializeComponent because setting Size there raises OnSizeChanged,
            // which calls setLoadingPosition on this box.
            pbWaiting = new PictureBox();

            InitializeComponent();

            // setLoadingPosition centres the spinner from this size.
            pbWaiting.Size = new System.Drawing.Size(32, 32);
            pbWaiting.Image = Resources.waiting;

            systemManageService = CommonService.GetSystemManageService();
            systemManageService.GetContentListCompleted += GetContentListCompleted;
            btn_ok.Click += new EventHandler(btn_ok_Click);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            showLoading();
            systemManageService.GetContentListAsync(sectionId);
        }

        /// <summary>
        /// The margin is recomputed even after the spinner has been cleared from the panel, so it
        /// is already centred when showLoading adds it again.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            setLoadingPosition();
        }

        private void showLoading()
        {
            panel_body.Controls.Add(pbWaiting);
            setLoadingPosition();
        }

        private void setLoadingPosition()
        {
            // Centres the spinner in the body panel: for 500 x 300 and a 32 x 32 image, this gives
            // (234, 134). The flow layout places children by their margins, inside its padding.
            pbWaiting.Margin = new Padding((panel_body.Width - pbWaiting.Width) / 2 - panel_body.Padding.Left, (panel_body.Height - pbWaiting.Height) / 2 - panel_body.Padding.Top, 0, 0);
        }
        PictureBox pbWaiting;
        private bool loadCompleted;

        /// <summary>
        /// Runs when GetContentListAsync finishes on the proxy this handler is attached to.
        /// </summary>
        private void GetContentListCompleted(object sender, GetContentListCompletedEventArgs e)
        {
            try
            {
                // Clearing also removes the spinner, so a later load has to add it again through
                // showLoading. Everything else of an earlier load is released first.
                for (int i = panel_body.Controls.Count - 1; i >= 0; i--)
                {
                    if (panel_body.Controls[i] != pbWaiting)
                    {
                        panel_body.Controls[i].Dispose();
                    }
                }
                panel_body.Controls.Clear();

                for (int i = 0; i < e.Result.Length; i++)
                {
                    Section section = e.Result[i];

                    PaperItem item = new PaperItem(section.Id,section.Name);
                    // Subtracts the 20-pixel padding on each side, so a 500-wide panel gives
                    // 460-wide items.
                    item.Width = panel_body.Width - 40;

                    item.OnSelected += new Selected(item_OnSelected);
                    panel_body.Controls.Add(item);
                }
            }
            catch
            {
                // The list stays empty, so the failure is said in its place.
                panel_body.Controls.Add(new Label { Text = "加载试卷失败", AutoSize = true });
            }
        }

        /// <summary>
        /// obj is the PaperItem that raised its own OnSelected.
        /// </summary>
        private void item_OnSelected(object obj)
        {
            paperId = (obj as PaperItem).Id;
            paperTitle = (obj as PaperItem).Title;

            if (this.OnSelected != null)
            {
                // Element 0 is the id and element 1 the title; btn_ok_Click sends the same layout.
                this.OnSelected(new string[] { paperId, paperTitle });
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (paperId == "")
            {
                MainForm form = this.ParentForm as MainForm;
                form.ShowMsgDialog("请选择试卷！", "提示");
                return;
            }

            if (this.OnSelected != null)
            {
                this.OnSelected(new string[] { paperId, paperTitle });
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            if (this.OnDialogClose != null)
            {
                this.OnDialogClose();
            }
        }

        SystemManageService.SystemManageService systemManageService;

        /// <summary>
        /// Reloads the list for another section with a new service proxy.
        /// </summary>
        public void LoadContent(string sectionId)
        {
            if (systemManageService != null)
            {
                // A request still pending on the old proxy must not refill the list later.
                systemManageService.GetContentListCompleted -= GetContentListCompleted;
                systemManageService.Dispose();
            }

            systemManageService = CommonService.GetSystemManageService();
            systemManageService.GetContentListCompleted += GetContentListCompleted;

            // Set before the request so the field matches the list being loaded.
            this.sectionId = sectionId;

            showLoading();
            systemManageService.GetContentListAsync(sectionId);
        }

        private string sectionId;
    }
}
