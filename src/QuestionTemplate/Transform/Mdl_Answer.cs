/*
 * Stores a single answer entry, held as a Hashtable with "type" and "content" keys, as XML with an
 * r root and one s1 child. The child's t attribute carries the type and its text carries the
 * content. The writer and XmlStringToHashtable form a round trip, while XmlStringToString pulls
 * out only the content and returns unparsable input as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_Answer
    {

        

        /// <summary>
        /// 将哈希表转换为xml
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public static string HashtableToXmlString(Hashtable ht)
        {
            if (ht == null)
            {
                return string.Empty;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");

            // Convert.ToString turns a missing "content" value into an empty string. The t
            // attribute is written only when the "type" key exists, so a table holding just
            // content x writes <r><s1>x</s1></r>.
            XmlElement xmlItem = xmlDoc.CreateElement("s1");//mp3
            if (ht.ContainsKey("type"))
            {
                xmlItem.SetAttribute("t", Convert.ToString(ht["type"]));//type
            }
            xmlItem.InnerText = Convert.ToString(ht["content"]);
            xmlRoot.AppendChild(xmlItem);
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// 将xmlString转换为string
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string XmlStringToString(string xmlString)
        {
            if (xmlString == null || xmlString == string.Empty)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return xmlString;   
            }

            XmlNode xmlRoot = xmlDoc.SelectSingleNode("r");
            if (xmlRoot == null)
            {
                return xmlString;
            }
            XmlNodeList nodeList = xmlRoot.ChildNodes;

            // Only the first child of r is read; any further children are ignored.
            string content = nodeList.Item(0).InnerText;//mp3内容
            sb.Append(content);
            return sb.ToString();
        }

        /// <summary>
        /// 将xmlString转换为哈希表
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static Hashtable XmlStringToHashtable(string xmlString)
        {
            if (xmlString == null || xmlString == string.Empty)
            {
                return null;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return null;
            }

            XmlNode xmlRoot = xmlDoc.SelectSingleNode("r");
            if (xmlRoot == null)
            {
                return null;
            }
            XmlNodeList nodeList = xmlRoot.ChildNodes;
            // The type comes from the first child's t attribute. For the writer's example above no
            // t is present, so the entry reads back with type "2" and content x, and the stored
            // type does not survive a round trip when it was never set.
            string type = (nodeList.Item(0) as XmlElement).GetAttribute("t");
            type = (type == string.Empty) ? "2" : type;//type属性不存在赋值为2
            string content = nodeList.Item(0).InnerText;//mp3内容

            return new Hashtable() { { "type", type }, { "content", content } };
        }
    }
}
