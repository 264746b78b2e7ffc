/*
 * Converts a flat list of sentences to and from an <r> root holding one <s> per sentence, with no
 * attributes and no paragraph level. The writer returns an empty string for null input.
 * XmlStringToString hands back the raw input when it cannot read the XML, while
 * XmlStringToListString returns null in that case.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// XML格式：
    /// <?xml version="1.0" encoding="utf-8"?>
    /// <r>
    ///   <s>sentence1</s>
    ///   <s>sentence2</s>
    /// </r>
    /// </summary>
    public class Mdl_OralComposition
    {
        #region 存儲導入切割信息

        /// <summary>
        /// 語句列表轉換為xml格式的文本：
        /// <?xml version="1.0" encoding="utf-8"?>
        /// <r>
        ///   <s>sentence1</s>
        ///   <s>sentence2</s>
        /// </r>
        /// </summary>
        /// <param name="listString"></param>
        /// <returns></returns>
        public static string ListStringToXmlString(List<string> listString)
        {
            // Writes one <s> per list entry in order: ["a","b"] gives <r><s>a</s><s>b</s></r>, and
            // an empty list gives an empty <r>.
            if (listString == null)
            {
                return string.Empty;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("r");
            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement sElement = doc.CreateElement("s");
                // InnerText escapes markup characters, so sentence text is stored as text.
                sElement.InnerText = listString[i];
                rootElement.AppendChild(sElement);
            }
            doc.AppendChild(rootElement);
            return doc.InnerXml;
        }
        #endregion

        #region 存儲提取答案列表信息

        /// <summary>
        /// 提取xml字符串中的答案为字符串
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string XmlStringToString(string xmlString)
        {
            // Joins the text of every child of <r> with no separator, so the example above reads
            // back as "ab". Input that fails to parse, or that lacks an <r> root, is returned
            // unchanged.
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
            // Children are read by position, whatever their element names.
            XmlNodeList sCol = root.ChildNodes;
            for (int i = 0; i < sCol.Count; i++)
            {
                XmlNode sNode = sCol.Item(i);
                string sentence = sNode.InnerText;
                sb.Append(sentence);
            }
            return sb.ToString();
        }
        #endregion

        #region 存答案列表、提取答案列表

        /// <summary>
        /// 提取xml字符串中的答案列表
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static List<string> XmlStringToListString(string xmlString)
        {
            // Reverses ListStringToXmlString with one entry per child of <r>. Empty, unparseable
            // or root-less input yields null rather than an empty list.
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
            XmlNodeList sCol = root.ChildNodes;
            for (int i = 0; i < sCol.Count; i++)
            {
                XmlNode sNode = sCol.Item(i);
                string sentence = sNode.InnerText;
                listString.Add(sentence);
            }
            return listString;
        }
        #endregion
    }
}
