/*
 * Fetches a topic's attributes from the question management service and writes the first
 * attribute's file data to a PNG in a temp folder under local application data. It then builds an
 * HTML table holding that image, the pronunciation points and the corrections. The topic name and
 * this HTML go to the page's showPoints script in the hosted WebBrowser, and an empty button list
 * goes to showButtons. The constructor and LoadData both end in loadContent, so both call into the
 * page's script.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using MockExamClient.Common;
using MockExamClient.DBManager;
using MockExamClient.Modules.DB;
using MockExamClient.Modules.Common;

namespace MockExamClient.QuestionTemplate.Template
{
    public class PronunciationPoints : BaseTemplate
    {
        private WebBrowser webBrowser;
        private string topicId;
        private string topicName;
        /// <summary>
        /// Empty until the constructor sets it to the temp folder that SaveImage writes into.
        /// </summary>
        private string tempPath = string.Empty;

        public PronunciationPoints(WebBrowser webBrowser, string topicId, string topicName)
        {
            this.webBrowser = webBrowser;
            this.topicId = topicId;
            this.topicName = topicName;
            tempPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MockExamClient\temp";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            loadContent();
        }

        /// <summary>
        /// Returns an empty string when there is no data, which loadContent reads as "omit the img
        /// tag"; otherwise returns the full path of the written file.
        /// </summary>
        private string SaveImage(byte[] bytes, string name)
        {
            if (bytes == null)
            {
                return "";
            }
            // The folder is checked again because it may have been removed since the constructor
            // created it.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            // Each call writes a new file named by a GUID without dashes, for example 32 hex
            // characters plus ".png".
            string url = tempPath + @"\" + (Guid.NewGuid().ToString()).Replace("-","") + ".png";
            using (FileStream fs = new FileStream(url, FileMode.Create, FileAccess.Write))
            {
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(bytes);
                writer.Close();
            }
            return url;
        }

        private void loadContent()
        {
            // A null or empty topic id leaves the page untouched: neither showPoints nor
            // showButtons is called.
            if (topicId != null && topicId != string.Empty)
            {
                StringBuilder sb = new StringBuilder();
                MockExamClient.QuestionManageService.TopicAttribute[] topicAttrs = MockExamClient.Modules.Common.CommonService.GetQuestionManageService().TopicAttribute_GetFormList(topicId);
                // The first attribute is read as the image, the second as the pronunciation points
                // and the third as the corrections; a part the topic does not have stays blank.
                if (topicAttrs != null && topicAttrs.Length > 0)
                {
                    string imgUrl = SaveImage(topicAttrs[0].Accessories.FileData, topicAttrs[0].Accessories.SourceFileName);
                    sb.Append("<table border=\"0\" width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" >");
                    sb.Append("<tr><td width=\"205px\" id=\"p_left\">");
                    if (imgUrl != string.Empty)
                    {
                        sb.Append("<img src=\"file:///" + imgUrl+ "\" width=\"200px\" height=\"200px\"/>");
                    }
                    sb.Append("</td>");
                    sb.Append("<td class=\"p_content\"><div id=\"p_content\"><div class=\"p_tag\">发音要点</div>");
                    sb.Append("<div class=\"p_point\">" + (topicAttrs.Length > 1 ? topicAttrs[1].Value : "") + "</div>");
                    sb.Append("<div class=\"p_tag\">超强纠错</div>");
                    // Only the corrections turn newlines into line breaks; the points text goes
                    // into the HTML unchanged.
                    sb.Append("<div class=\"p_point\">" + (topicAttrs.Length > 2 ? topicAttrs[2].Value.Replace("\n", "</br>") : "") + "</div></div>");
                    sb.Append("<div id=\"p_bottom\"><!--点击进入图标--></div>");
                    sb.Append("</td></tr></table>");
                }
                // With no attributes the builder is empty, so showPoints gets the topic name with
                // empty HTML.
                webBrowser.Document.InvokeScript("showPoints", new object[2] {topicName, sb.ToString()});
                ShowButtons();
            }
        }

        public override void LoadData(object[] parameters)
        {
            // The topic is replaced only when exactly two parameters arrive; otherwise the current
            // topic is loaded again.
            if (parameters != null && parameters.Length == 2)
            {
                topicId = parameters[0].ToString();
                topicName = parameters[1].ToString();
            }
            loadContent();
        }

        public override void ShowButtons()
        {
            // An empty array means this template shows no buttons; any error from the script call
            // is swallowed.
            string buttons = "[]";
            try
            {
                webBrowser.Document.InvokeScript("showButtons", new object[] { buttons });
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The flow, audio and Dispose overrides do nothing, since this template only shows
        /// content.
        /// </summary>
        public override void StartFlow()
        {
        }

        public override void StopFlow()
        {
        }

        public override void ContinueFlow()
        {
        }

        public override void PlaySourceAudio()
        {
        }

        public override void StopSourceAudio()
        {
        }

        public override void PlayRecordAudio()
        {
        }

        public override void StopRecordAudio()
        {
        }

        public override void Dispose()
        {
        }
    }
}
