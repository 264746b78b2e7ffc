using System;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 试卷列表的一行，点击时以自身引发OnSelected
    /// </summary>
    public class PaperItem : UserControl
    {
        public event Selected OnSelected;

        private Label lb_title;

        public PaperItem(string id, string title)
        {
            this.Id = id;
            this.Title = title;
            InitializeComponent();
            lb_title.Text = title;
            lb_title.Click += new EventHandler(item_Click);
        }

        public string Id { get; private set; }
        public string Title { get; private set; }

        private void item_Click(object sender, EventArgs e)
        {
            // Only one row of the list shows as chosen.
            if (Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    sibling.BackColor = Color.White;
                }
            }
            this.BackColor = Color.FromArgb(221, 239, 246);
            if (OnSelected != null)
            {
                OnSelected(this);
            }
        }

        private void InitializeComponent()
        {
            this.lb_title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lb_title.Name = "lb_title";
            this.lb_title.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PaperItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_title);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.Name = "PaperItem";
            this.Size = new System.Drawing.Size(460, 40);
            this.ResumeLayout(false);
        }
    }
}
