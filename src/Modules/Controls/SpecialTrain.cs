/*
 * Adds a last-score button to the common training screen. It stays hidden until a question's
 * recordings have been submitted, and clicking it stops playback and recording before the main
 * form shows the special training scores.
 */
using System;
using System.Windows.Forms;
using MockExamClient.Modules.Common;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 专项训练：句子仿说、听句复述、段落朗读、话题交际、看图作文说；成绩在训练成绩界面显示
    /// </summary>
    public class SpecialTrain : TrainBase
    {
        private CommonButton btn_score;

        public SpecialTrain(string sectionId, string sectionTitle, string sectionCode, string typeCode)
            : base(ExamType.SpecialTrain, sectionId, sectionTitle, sectionCode, typeCode)
        {
            btn_score = new CommonButton();
            btn_score.Text = "查看上次成绩";
            btn_score.Width = 120;
            btn_score.Dock = DockStyle.Right;
            btn_score.Visible = false;
            btn_score.Click += new EventHandler(btn_score_Click);
            // The button sits inside the title label, docked to its right edge.
            lb_title.Controls.Add(btn_score);
        }

        protected override void OnSubmitted()
        {
            btn_score.Visible = true;
        }

        private void btn_score_Click(object sender, EventArgs e)
        {
            StopAction();
            ((MainForm)ParentForm).ShowSpecialTrainingScore();
        }
    }
}
