/*
 * Shows pronunciation points for the current question in a web page beside the common training
 * screen, only when the type code is the IPA type. The points appear once two things have
 * happened, in either order: the page has finished loading, which sets pageLoaded, and a question
 * is current. Both paths call showPoints, which builds the points template the first time and
 * afterwards only reloads its data.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.QuestionTemplate.Template;

namespace MockExamClient.Modules.Controls
{
    /// <summary>
    /// 音标与发音训练；国际音标题型另在网页中显示发音要点
    /// </summary>
    public class IpaTrain : TrainBase
    {
        private FlashBrowser browser;
        private PronunciationPoints pronunciationPoints;
        private bool pageLoaded;

        public IpaTrain(string sectionId, string sectionTitle, string sectionCode, string typeCode)
            : base(ExamType.BaseTrain, sectionId, sectionTitle, sectionCode, typeCode)
        {
            browser = new FlashBrowser();
            browser.Dock = DockStyle.Right;
            browser.Width = 420;
            browser.ScrollBarsEnabled = false;
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
            panel_content.Controls.Add(browser);
            browser.Navigate(new Uri(Path.Combine(CommonService.AppStartupPath, "Resources", "PronunciationPoints.html")));
            // The page loads asynchronously, so pageLoaded is still false here and showPoints only
            // sets the browser's visibility.
            showPoints();
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            pageLoaded = true;
            showPoints();
        }

        protected override void ShowQuestion(string message = null)
        {
            base.ShowQuestion(message);
            showPoints();
        }

        /// <summary>
        /// 国际音标题型显示当前题目话题的发音要点；页面加载完成后才创建模板
        /// </summary>
        private void showPoints()
        {
            // Covers calls that arrive before the constructor has created the browser.
            if (browser == null)
            {
                return;
            }
            browser.Visible = typeCode == TypeCodes.Ipa.ToString();
            if (!browser.Visible || !pageLoaded || CurrentQuestion == null)
            {
                return;
            }
            if (pronunciationPoints == null)
            {
                pronunciationPoints = new PronunciationPoints(browser, CurrentQuestion.DetailExtend, CurrentQuestion.Title);
            }
            else
            {
                pronunciationPoints.LoadData(new object[] { CurrentQuestion.DetailExtend, CurrentQuestion.Title });
            }
        }
    }
}
