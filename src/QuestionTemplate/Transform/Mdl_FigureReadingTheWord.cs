/*
 * Converts a list of strings to and from XML with an r root and one s child per item, and flattens
 * that XML into a slash-joined string. Its list reader differs from the sibling classes on bad
 * input. Text that does not parse, or whose root is not r, comes back as a one-item list holding
 * the original string, so plain text still yields a usable list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_FigureReadingTheWord
    {
        /// <summary>
        /// Trims each item and keeps their order. A null list yields an empty string, and a null
        /// item throws.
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
        /// Only null or empty input returns null. For example, "word" without markup returns
        /// ["word"], and "&lt;x/&gt;" returns ["&lt;x/&gt;"].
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
                return new List<string>() { xmlString };
            }
            List<string> listString = new List<string>();

            XmlNode xmlRoot = xmlDoc.SelectSingleNode("r");
            if (xmlRoot == null)
            {
                return new List<string>() { xmlString };
            }
            XmlNodeList nodeList = xmlRoot.ChildNodes;

            for (int i = 0; i < nodeList.Count; i++)
            {
                listString.Add(nodeList[i].InnerText);
            }

            return listString;
        }

        /// <summary>
        /// Failures return the input unchanged. Otherwise the child texts are joined with "/", so
        /// three items a, b and c give "a/b/c".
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
