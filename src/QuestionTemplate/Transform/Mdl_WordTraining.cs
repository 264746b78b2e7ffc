/*
 * Serializes a single word-training item to XML and back. ContentToXmlString puts the sentence
 * text inside an s element, with c and i attributes from color and indexs, under an r root.
 * XmlStringToListHashtable restores the sentence, color and indexs table. XmlStringToString
 * returns only the text of that s element.
 */
using System;
using System.Collections;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// 单词跟读，数据模型类
    /// </summary>
    public class Mdl_WordTraining
    {
        /// <summary>
        /// 标题内容转换为XML字符串
        /// </summary>
        /// <param name="ht">内容集合</param>
        /// <returns>XML字符串</returns>
        public static string ContentToXmlString(Hashtable ht)
        {
            // A null table returns an empty string. The sentence, color and indexs keys must all
            // map to non-null values, as ToString is called on each.
            if (ht == null) return string.Empty;

            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("r");

            // Example: sentence "apple", color "green" and indexs "1" give <r><s c="green"
            // i="1">apple</s></r>.
            XmlElement title = xml.CreateElement("s");
            title.InnerText = ht["sentence"].ToString();
            title.SetAttribute("c", ht["color"].ToString());
            title.SetAttribute("i", ht["indexs"].ToString());
            root.AppendChild(title);

            xml.AppendChild(root);
            return xml.InnerXml;
        }

        /// <summary>
        /// XML字符串转换为集合
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>内容集合</returns>
        public static Hashtable XmlStringToListHashtable(string xmlString)
        {
            // Null, empty or malformed input returns null.
            if (xmlString == null || xmlString == string.Empty) return null;

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(xmlString);
            }
            catch (System.Exception)
            {
                return null;
            }
            XmlNode root = xml.SelectSingleNode("r");
            XmlNodeList items = root.ChildNodes;
            // Only the first child of r is read, so extra elements have no effect.
            XmlElement node = items.Item(0) as XmlElement;
            string word = node.InnerText;
            string color = node.GetAttribute("c");
            string indexs = node.GetAttribute("i");

            return new Hashtable { { "sentence", word }, { "color", color }, { "indexs", indexs } };
        }

        /// <summary>
        /// XML字符串转换为字符串
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>字符串</returns>
        public static string XmlStringToString(string xmlString)
        {
            if (xmlString == null || xmlString == string.Empty) return string.Empty;

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(xmlString);
            }
            catch (System.Exception)
            {
                // Non-XML input, or XML without an r root, is returned unchanged as if it were
                // already the plain text.
                return xmlString;
            }
            XmlNode root = xml.SelectSingleNode("r");
            if (root == null) return xmlString;
            XmlNodeList items = root.ChildNodes;
            XmlElement node = items.Item(0) as XmlElement;
            string word = node.InnerText;

            return word;
        }
    }
}
