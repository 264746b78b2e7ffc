/*
 * Shows one selectable row of a list, with the title filling the control. Clicking it highlights
 * this row, clears the others and raises OnSelected with the row itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 试卷列表的一行，点击时以自身引发OnSelected
    /// </summary>
    public partial class PaperItem : UserControl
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
                // Every control in the same parent is set back to white, so only the clicked row
                // stays highlighted.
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
    }
}
