/*
 * Translates lecture question data to and from compact XML. A nested sentence list becomes an <r>
 * root of <p> paragraphs with <s> sentences, tagged with af and tm attributes; a title becomes <i>
 * lines; and stored vocabulary is read back from <i> items. All members are static and stateless,
 * and every reader calls XmlDocument.LoadXml on its input each time. List readers return null for
 * empty or unreadable input, and the plain-text readers hand back the raw string.
 * XmlStringToListItem consults GetTestMode to pick between one answer per sentence and one per
 * paragraph.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using MockExamClient.Modules.Common;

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
    /// 
    /// PA檢查詞彙（如果解析xml出錯則不顯示詞彙）：
    /// <?xml version="1.0" encoding="utf-8"?>
    /// <r>
    ///   <!--當前單詞語句列表中的位置-->
    ///   <p>0,1,2</p>
    ///   <i>
    ///     <i1>lecture</i1>
    ///     <i2>講座</i1>
    ///     <i3>名詞</i3>
    ///   </i>
    /// </r>
    /// last
    /// <?xml version="1.0" encoding="utf-8"?>
    /// <r>
    ///   <!--當前單詞語句列表中的位置-->
    ///   <p>0,1,2</p>
    ///   <i>
    ///     <i1>lecture</i1>
    ///     <i2>講座</i1>
    ///   </i>
    /// </r>
    /// </summary>
    public class Mdl_Lecture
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
        public static string ListStringToXmlString(List<List<string>> listString, string audioFileType, bool isSentenceTest)
        {
            // Writes paragraphs and sentences in the same order as the lists; a null outer list
            // returns an empty string.
            if (listString == null)
            {
                return string.Empty;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("r");
            //創建屬性
            rootElement.SetAttribute("af", audioFileType);
            // tm is "s" for sentence-by-sentence testing and "p" otherwise; af is copied from
            // audioFileType without checking.
            if (isSentenceTest)
            {
                rootElement.SetAttribute("tm", "s");
            }
            else
            {
                rootElement.SetAttribute("tm", "p");
            }

            // Example: [["Hi"],["x","y"]] with af "s" and isSentenceTest true gives <r af="s"
            // tm="s"><p><s>Hi</s></p><p><s>x</s><s>y</s></p></r>.
            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement pElement = doc.CreateElement("p");
                for (int j = 0; j < listString[i].Count; j++)
                {
                    string sentence = listString[i][j];
                    XmlElement sElement = doc.CreateElement("s");
                    // InnerText escapes markup characters, so any sentence text is stored safely
                    // as text.
                    sElement.InnerText = sentence;
                    pElement.AppendChild(sElement);
                }
                rootElement.AppendChild(pElement);
            }
            doc.AppendChild(rootElement);
            // The result has no XML declaration and no indentation.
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
            // Reads af from the <r> root; an absent attribute reads as "". An empty input gives
            // "", and a string that cannot be parsed is returned as it is.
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
        /// Reads tm the same way; callers only treat the exact value "s" as sentence mode.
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
        /// 提取xml字符串中的答案为字符串
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string XmlStringToString(string xmlString)
        {
            // Concatenates every sentence in every paragraph with nothing in between; two
            // paragraphs holding "x" and then "y","z" give "xyz".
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
                // A non-XML string or one without an <r> root is returned unchanged, so plain
                // answer text passes through.
                return xmlString;
            }
            XmlNode root = doc.SelectSingleNode("r");
            if (root == null)
            {
                return xmlString;
            }
            // Children are taken by position, not by element name.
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
            // Rebuilds the nested list, one inner list per <p> and one string per <s>, ignoring af
            // and tm; empty or unparseable input returns null.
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
            // Returns null for empty, unparseable or root-less input; otherwise the list shape
            // follows tm.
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

            // The string is parsed again inside GetTestMode, and any value other than "s",
            // including an empty one, falls to the paragraph branch.
            string testMode = Mdl_Lecture.GetTestMode(xmlString);
            if (testMode == "s")
            {
                // Sentence mode: each <s> becomes its own entry, so paragraphs ["x"] and ["y","z"]
                // give ["x","y","z"].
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
                // Paragraph mode: each <p> becomes one entry of its sentences joined with no
                // separator, giving ["x","yz"] for the same input.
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
        /// 當前模版是否使用多條語句試題
        /// </summary>
        /// <returns></returns>
        public static bool IsMultiItem()
        {
            // Always true for this template.
            return true;
        }

        #region GetTitle Xml
        /// <summary>
        /// title文本轉換為xml格式的文本,title小於三行
        /// <?xml version="1.0" encoding="utf-8"?>
        /// <r>
        ///   <i>title1</i>
        ///   <i>title2</i>
        ///   <i>title3</i>
        /// </r>
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string TitleStringToXml(string title)
        {
            // Splits on "\r\n" only, discarding empty lines; "T1\r\n\r\nT2" becomes
            // <r><i>T1</i><i>T2</i></r>, and a null title returns an empty string.
            if (title == null)
            {
                return string.Empty;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement rootNode = doc.CreateElement("r");
            string[] titleSplit = title.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < titleSplit.Length; i++)
            {
                string titleSub = titleSplit[i];
                XmlElement sNode = doc.CreateElement("i");
                sNode.InnerText = titleSub;
                rootNode.AppendChild(sNode);
            }
            doc.AppendChild(rootNode);
            return doc.InnerXml;
        }

        /// <summary>
        /// xml格式的文本轉換為title文本
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string TitleXmlToString(string xmlString)
        {
            // Joins the text of each child of <r> with "\r\n" between items and none at the end;
            // <i>T1</i><i>T2</i> gives "T1\r\nT2".
            StringBuilder sb = new StringBuilder();
            if (xmlString == null || xmlString == string.Empty)
            {
                // Returns null, not an empty string, for empty or unparseable input.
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
            XmlNodeList itemCol = root.ChildNodes;
            for (int i = 0; i < itemCol.Count; i++)
            {
                XmlNode iNode = itemCol.Item(i);
                sb.Append(iNode.InnerText);
                if (i < itemCol.Count - 1)
                {
                    sb.Append("\r\n");
                }
            }
            return sb.ToString();
        }
        #endregion

        #region PA 存取答案

        #region PAList值 存取
        /// <summary>
        /// PA檢查詞彙
        /// dictionary格式：word、paraphrase、view
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static List<Hashtable> ParaphraseXmlToListHashtable(string xmlString)
        {
            // Turns each child of <r> into a Hashtable with "word" from its first child and
            // "paraphrase" from its second, read by position; returns null for empty or
            // unparseable input.
            List<Hashtable> listHt = new List<Hashtable>();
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
            XmlNodeList iCol = root.ChildNodes;
            for (int i = 0; i < iCol.Count; i++)
            {
                XmlNodeList itemCol = iCol[i].ChildNodes;
                Hashtable dict = new Hashtable();
                dict.Add("word", itemCol[0].InnerText);
                dict.Add("paraphrase", itemCol[1].InnerText);
                // "view" takes the third child's text only when exactly three children exist and
                // that text is not empty; otherwise it copies the word.
                if (itemCol.Count == 3 && !string.IsNullOrEmpty(itemCol[2].InnerText))
                {
                    dict.Add("view", itemCol[2].InnerText);
                }
                else
                {
                    dict.Add("view", itemCol[0].InnerText);
                }
                listHt.Add(dict);
            }
            return listHt;
        }
        #endregion

        #region PAHashtable值 存取
        /// <summary>
        /// xml字符串轉換成hashtable，key：word（小寫），value：view + 分隔符 + paraphrase
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static Hashtable ParaphraseXmlToHashtable(string xmlString)
        {
            // Maps each lower-cased word to view + CommonService.SplitString + paraphrase; returns
            // null for empty or unparseable input.
            Hashtable listHt = new Hashtable();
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
            XmlNodeList iCol = root.ChildNodes;
            for (int i = 0; i < iCol.Count; i++)
            {
                XmlNodeList itemCol = iCol[i].ChildNodes;
                string word = itemCol[0].InnerText;
                string paraphrase = itemCol[1].InnerText;
                string value = word;//paraphrase => View|Paraphrase
                // The view defaults to the word and is overridden only by a non-empty third child
                // when there are exactly three children.
                if (itemCol.Count == 3 && !string.IsNullOrEmpty(itemCol[2].InnerText))
                {
                    value = itemCol[2].InnerText;
                }
                // Empty words are skipped, and a word whose lower-cased form is already a key is
                // ignored, so the first of "Talk" and "talk" wins and Hashtable.Add never sees a
                // duplicate.
                if (itemCol[0].InnerText != string.Empty && !listHt.ContainsKey(itemCol[0].InnerText.ToLower()))
                {
                    // Example: word "Talk", paraphrase "P" and no third child give the key "talk"
                    // and the value "Talk" + SplitString + "P"; ToLower follows the current
                    // culture.
                    listHt.Add(word.ToLower(), value + CommonService.SplitString + paraphrase);
                }
            }
            return listHt;
        }
        #endregion

        #endregion
    }
}
