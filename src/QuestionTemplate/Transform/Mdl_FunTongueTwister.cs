/*
 * Stores one tongue-twister entry, a Hashtable with "sentence", "color" and "indexs" keys, as an r
 * root with a single s element. The element's text is the sentence, and its c and i attributes
 * hold the other two values. XmlStringToListHashtable rebuilds the Hashtable from that element,
 * and XmlStringToString returns only the sentence.
 */
using System;
using System.Collections;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_FunTongueTwister
    {

        /// <summary>
        /// All three keys must hold non-null values, because ToString is called on each. Values are
        /// stored as text, so they come back as strings whatever their original type.
        /// </summary>
        public static string ContentToXmlString(Hashtable ht)
        {
            if (ht == null)
            {
                return string.Empty;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");

            XmlElement xmlItem = xmlDoc.CreateElement("s");//绕口令
            xmlItem.InnerText = ht["sentence"].ToString();
            xmlItem.SetAttribute("c", ht["color"].ToString());
            xmlItem.SetAttribute("i", ht["indexs"].ToString());
            xmlRoot.AppendChild(xmlItem);
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }

        public static Hashtable XmlStringToListHashtable(string xmlString)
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
            XmlNodeList nodeList = xmlRoot.ChildNodes;

            // Only the first child of r is read. Its attributes come back empty when absent, since
            // GetAttribute returns an empty string.
            XmlElement xmlItem = nodeList.Item(0) as XmlElement;

            string sentence = xmlItem.InnerText;//绕口令
            string colorString = xmlItem.GetAttribute("c");
            string indexs = xmlItem.GetAttribute("i");

            return new Hashtable() { { "sentence", sentence }, { "color", colorString }, { "indexs", indexs }};
        }

        public static string XmlStringToString(string xmlString)
        {
            if (xmlString == null || xmlString == string.Empty)
            {
                return string.Empty;
            }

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

            // The c and i attributes are dropped here, leaving only the sentence text.
            XmlElement xmlItem = nodeList.Item(0) as XmlElement;

            string sentence = xmlItem.InnerText;//绕口令
            return sentence;
        }

    }
}
