/*
 * Stores one training sentence with its colour data as an <r> root holding a single <s>, whose c
 * and i attributes carry the colour values, and reads it back. ContentToXmlString takes a
 * Hashtable with the keys "sentence", "color" and "indexs". XmlStringToListHashtable returns a
 * Hashtable with the same three keys, and XmlStringToString returns only the sentence text. The
 * readers look only at the first child of <r>.
 */
using System;
using System.Xml;
using System.Collections;

namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// XML格式：
    /// <r>
    /// <s c="10" i="4,6">This is a good book.</s>
    /// </r>
    /// </summary>
    public class Mdl_PhraseTraining
    {
        /// <summary>
        /// XML格式：
        /// <r>
        /// <s c="10" i="4,6">This is a good book.</s>
        /// </r>
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public static string ContentToXmlString(Hashtable ht)
        {
            if (ht == null)
            {
                return string.Empty;
            }
          
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("r");
            XmlElement sElement = doc.CreateElement("s");
            // All three keys must be present. Each value is written through ToString: the sentence
            // as element text, color as attribute c and indexs as attribute i.
            sElement.InnerText = ht["sentence"].ToString();
            sElement.SetAttribute("c", ht["color"].ToString());
            sElement.SetAttribute("i", ht["indexs"].ToString());
            rootElement.AppendChild(sElement);

            doc.AppendChild(rootElement);
            return doc.InnerXml;
        }

        /// <summary>
        /// xml字符串轉換成hashtable，key:
        /// sentence(語句content)
        /// color(顏色圖塊索引)
        /// indexs (顏色附著的字母索引)
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static Hashtable XmlStringToListHashtable(string xmlString)
        {
            // Returns null for empty or unparseable input.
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
            // Only the first child of <r> is read, and any further <s> elements are ignored. A
            // missing c or i attribute comes back as an empty string.
            XmlElement xeItem = iCol.Item(0) as XmlElement;
            string sentence = xeItem.InnerText;
            string color = xeItem.GetAttribute("c");
            string indexs = xeItem.GetAttribute("i");
            Hashtable dict = new Hashtable()
                {
                    {"sentence", sentence},
                    {"color", color},
                    {"indexs", indexs}
                };
            return dict;
        }

        /// <summary>
        /// 提取xml字符串中的答案為字符串
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string XmlStringToString(string xmlString)
        {
            // Returns the first child's text only. Unparseable or root-less input comes back
            // unchanged.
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
            if (root == null)
            {
                return xmlString;
            }
            XmlNodeList iCol = root.ChildNodes;
            XmlElement xeItem = iCol.Item(0) as XmlElement;
            string sentence = xeItem.InnerText;
            return sentence;
        }
    }
}
