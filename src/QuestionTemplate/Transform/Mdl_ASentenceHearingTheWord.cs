/*
 * Holds the same three conversions as Mdl_ASentenceHearingTheSentence. A list of strings becomes
 * an r root with one s child per item, and that XML can be read back into a list or collapsed into
 * a single slash-separated string. The writer and the readers share only the element names r and
 * s, so changing one side means changing both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_ASentenceHearingTheWord
    {

        

        /// <summary>
        /// Null input yields an empty string rather than XML. Items keep their order and are
        /// trimmed, so they must not be null; ["x", " y"] writes
        /// &lt;r&gt;&lt;s&gt;x&lt;/s&gt;&lt;s&gt;y&lt;/s&gt;&lt;/r&gt;.
        /// </summary>
        public static string ListStringToXmlString(List<string> listString)
        {
            if (listString == null)
            {
                return string.Empty;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");

            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement xmlItem = xmlDoc.CreateElement("s");//ha
                xmlItem.InnerText = listString[i].Trim();
                xmlRoot.AppendChild(xmlItem);
            }
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }
        

        /// <summary>
        /// Every failure path returns null: null or empty input, a parse error, or a missing r
        /// root. Callers must tell null apart from an empty list, which is what &lt;r /&gt;
        /// produces.
        /// </summary>
        public static List<string> XmlStringToListString(string xmlString)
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
            List<string> listString = new List<string>();

            XmlNode xmlRoot = xmlDoc.SelectSingleNode("r");
            if (xmlRoot == null)
            {
                return null;
            }
            XmlNodeList nodeList = xmlRoot.ChildNodes;

            for (int i = 0; i < nodeList.Count; i++)
            {
                listString.Add(nodeList[i].InnerText);
            }

            return listString;
        }



        /// <summary>
        /// Unlike the list reader, failures hand back the original text. Two children x and y come
        /// out as "x/y", and a single child gets no separator.
        /// </summary>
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

            for (int i = 0; i < nodeList.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append("/");
                }
                sb.Append(nodeList[i].InnerText);
            }

            return sb.ToString();
        }

    }
}
