/*
 * Converts reading-passage content between nested sentence lists and an <r> root of <p> paragraphs
 * holding <s> sentences. The root is tagged with af for the audio layout ("m" or "s") and tm for
 * the test mode ("s" or "p"). All methods are static and keep no state, and readers parse their
 * input on each call with XmlDocument.LoadXml. XmlStringToListItem reads tm through GetTestMode to
 * choose between one answer per sentence and one per paragraph, and XmlStringToAnswerListItem
 * returns that same result. A null input to the writer gives an empty string, and the list readers
 * give null for empty or unparseable input.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// XML格式：
    /// 檢查標題（默認顯示試題XML標題）：
    /// <?xml version="1.0" encoding="utf-8"?>
    /// <r af="m"> 
    ///   <p>
    ///     <s>
    ///       what about what John and Merry conversation?
    ///     </s>
    ///   </p>
    ///   <p>
    ///     <s>
    ///       not really.just conversation.
    ///     </s>
    ///     <s>
    ///       what a nice jase, i would like to hear again.
    ///     </s>
    ///   </p>
    /// </r>
    /// </summary>
    public class Mdl_ParagraphReading
    {
        #region 存儲導入切割信息

        /// <summary>
        /// 參考的XML文件格式
        /// 添加一個屬性：af：audio file 如果單音頻af="s"，為多音頻則af="m"
        /// <?xml version="1.0" encoding="utf-8"?>
        /// <!--<r>-->
        ///<r af="m">
        ///  <p>
        ///    <s>Hey，Ms. Smart！</s>
        ///  </p>
        ///  <p>
        ///    <s>Ha-ha-ha, I know what you're</s>
        ///    <s> gonna say.</s>
        ///    <s>She always criticizes him and</s>  
        ///    <s> uses words like horrible and disgusting.</s>
        ///  </p>
        /// </r>
        /// 
        /// 單句測試的XML格式：用tm表示試題模式：
        /// <?xml version="1.0" encoding="utf-8"?>
        /// <r af="m" tm="s">
        ///  <p>
        ///    <s>Hey，Ms. Smart！</s>
        ///  </p>
        ///  <p>
        ///    <s>Ha-ha-ha, I know what you're</s>
        ///    <s> gonna say.</s>
        ///    <s>She always criticizes him and</s>  
        ///    <s> uses words like horrible and disgusting.</s>
        ///  </p>
        /// </r>
        /// </summary>
        /// <param name="listString"></param>
        /// <returns></returns>
        public static string ListStringToXmlString(List<List<string>> listString, bool isMultiAudioFile, bool isSentenceTest)
        {
            // A null outer list yields an empty string; otherwise paragraphs and sentences are
            // written in list order.
            if (listString == null)
            {
                return string.Empty;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("r");
            //創建屬性
            if (isMultiAudioFile)
            {
                // af is "m" when isMultiAudioFile is true and "s" when it is false;
                // GetAudioFileType reads the value back.
                rootElement.SetAttribute("af", "m");
            }
            else
            {
                rootElement.SetAttribute("af", "s");
            }
            if (isSentenceTest)
            {
                // tm "s" marks sentence-by-sentence testing. Readers treat any other value as
                // paragraph mode.
                rootElement.SetAttribute("tm", "s");
            }
            else
            {
                rootElement.SetAttribute("tm", "p");
            }

            // Example: [["Hey"],["a","b"]] with isMultiAudioFile false and isSentenceTest false
            // gives <r af="s" tm="p"><p><s>Hey</s></p><p><s>a</s><s>b</s></p></r>.
            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement pElement = doc.CreateElement("p");
                for (int j = 0; j < listString[i].Count; j++)
                {
                    string sentence = listString[i][j];
                    XmlElement sElement = doc.CreateElement("s");
                    sElement.InnerText = sentence;
                    pElement.AppendChild(sElement);
                }
                rootElement.AppendChild(pElement);
            }
            doc.AppendChild(rootElement);
            // The output carries no XML declaration or indentation.
            return doc.InnerXml;
        }
        #endregion

        #region 存儲提取答案列表信息
        /// <summary>
        /// 添加屬性，af：audio file 如果單音頻af="s"（single），為多音頻則af="m"（multi）
        /// 添加屬性，tm：test mode 全段、單句測試，p（paragraph）、s（sentence）
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string GetAudioFileType(string xmlString)
        {
            // Returns the root's af value, or "" if it is absent. Empty input gives "", and a
            // string that does not parse is returned unchanged.
            if (xmlString == null || xmlString == string.Empty)
            {
                return string.Empty;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return xmlString;
            }
            XmlNode root = doc.SelectSingleNode("r");
            string attValue = (root as XmlElement).GetAttribute("af");
            return attValue;
        }

        /// <summary>
        /// Same steps as GetAudioFileType but for tm: "s", "p", "" when the attribute is absent, or
        /// the raw input when it cannot be parsed.
        /// </summary>
        public static string GetTestMode(string xmlString)
        {
            if (xmlString == null || xmlString == string.Empty)
            {
                return string.Empty;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return xmlString;
            }
            XmlNode root = doc.SelectSingleNode("r");
            string attValue = (root as XmlElement).GetAttribute("tm");
            return attValue;
        }

        /// <summary>
        /// 提取xml字符串中的答案為字符串
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string XmlStringToString(string xmlString)
        {
            // Concatenates all sentences of all paragraphs with no separator. Unparseable or
            // root-less input is returned unchanged, so plain text passes through.
            if (xmlString == null || xmlString == string.Empty)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return xmlString;
            }
            XmlNode root = doc.SelectSingleNode("r");
            if (root == null)
            {
                return xmlString;
            }
            XmlNodeList pCol = root.ChildNodes;
            for (int i = 0; i < pCol.Count; i++)
            {
                XmlNode pNode = pCol.Item(i);
                XmlNodeList sCol = pNode.ChildNodes;
                for (int j = 0; j < sCol.Count; j++)
                {
                    XmlNode sNode = sCol.Item(j);
                    string sentence = sNode.InnerText;
                    sb.Append(sentence);
                }
            }
            return sb.ToString();
        }
        #endregion

        #region 存答案列表、提取答案列表
        /// <summary>
        /// 提取xml字符串中的字符列表
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static List<List<string>> XmlStringToListString(string xmlString)
        {
            // Rebuilds the nested list, one inner list per <p> and one string per <s>, without
            // reading af or tm. Empty or unparseable input returns null.
            List<List<string>> listStringGroup = new List<List<string>>();
            if (xmlString == null || xmlString == string.Empty)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return null;
            }
            XmlNode root = doc.SelectSingleNode("r");
            XmlNodeList pCol = root.ChildNodes;
            for (int i = 0; i < pCol.Count; i++)
            {
                List<string> listStringSub = new List<string>();
                XmlNode pNode = pCol.Item(i);
                XmlNodeList sCol = pNode.ChildNodes;
                for (int j = 0; j < sCol.Count; j++)
                {
                    XmlNode sNode = sCol.Item(j);
                    string sentence = sNode.InnerText;
                    listStringSub.Add(sentence);
                }
                listStringGroup.Add(listStringSub);
            }
            return listStringGroup;
        }

        /// <summary>
        /// 提取xml字符串中的答案列表
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static List<string> XmlStringToListItem(string xmlString)
        {
            List<string> listString = new List<string>();
            if (xmlString == null || xmlString == string.Empty)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return null;
            }
            XmlNode root = doc.SelectSingleNode("r");
            if (root == null)
            {
                return null;
            }
            XmlNodeList pCol = root.ChildNodes;
            // Only the exact value "s" selects sentence mode; the string is parsed a second time
            // inside GetTestMode.
            string testMode = Mdl_ParagraphReading.GetTestMode(xmlString);
            if (testMode == "s")
            {
                // Sentence mode flattens everything: [["a"],["b","c"]] gives ["a","b","c"].
                for (int i = 0; i < pCol.Count; i++)
                {
                    XmlNode pNode = pCol.Item(i);
                    XmlNodeList sCol = pNode.ChildNodes;
                    for (int j = 0; j < sCol.Count; j++)
                    {
                        XmlNode sNode = sCol.Item(j);
                        string sentence = sNode.InnerText;
                        listString.Add(sentence);
                    }
                }
            }
            else
            {
                // Paragraph mode joins each paragraph's sentences without a separator:
                // [["a"],["b","c"]] gives ["a","bc"].
                for (int i = 0; i < pCol.Count; i++)
                {
                    XmlNode pNode = pCol.Item(i);
                    XmlNodeList sCol = pNode.ChildNodes;
                    StringBuilder sb = new StringBuilder();
                    for (int j = 0; j < sCol.Count; j++)
                    {
                        XmlNode sNode = sCol.Item(j);
                        string sentence = sNode.InnerText;
                        sb.Append(sentence);
                    }
                    listString.Add(sb.ToString());
                }
            }
            return listString;
        }
        #endregion

        /// <summary>
        /// Returns exactly what XmlStringToListItem returns, so the answer list follows the same
        /// tm-driven split and the same null cases.
        /// </summary>
        public static List<string> XmlStringToAnswerListItem(string xmlString)
        {
            return Mdl_ParagraphReading.XmlStringToListItem(xmlString);
        }

        /// <summary>
        /// 當前模版是否使用多條語句試題
        /// </summary>
        /// <returns></returns>
        public static bool IsMultiItem()
        {
            // A constant true for this template.
            return true;
        }
    }
}
