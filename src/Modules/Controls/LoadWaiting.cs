/*
 * Shows a fixed 205x80 white loading box, with a waiting image above a text label inside a
 * bordered panel.
 */
using System.Windows.Forms;

namespace MockExamClient.Modules.Controls
{
    public partial class LoadWaiting : UserControl
    {
        public LoadWaiting()
        {
            // Creates and lays out the panel, image and label.
            InitializeComponent();
        }
    }
}
