/*
 * Stores a dialogue as an ordered list of lines, each a Hashtable with "content" and an optional
 * "answer" key, as XML with an r root and one s element per line. ListHashtableToXmlString numbers
 * the answer lines as it writes them. The readers rebuild the Hashtables, list every line, list or
 * count only the lines with an answer attribute, or join all text into one string. They parse with
 * no resolver and return null, zero or the input text when parsing fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_CommunicativeUse
    {
        /// <summary>
        /// Each entry needs a non-null "content". The value stored under "answer" is never written;
        /// only the presence of the key matters.
        /// </summary>
        public static string ListHashtableToXmlString(List<Hashtable> listHashtable)
        {
            if (listHashtable == null)
            {
                return string.Empty;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");
            // answerNo counts answer lines only. Entries with answer keys at positions 0 and 2 get
            // answer="0" and answer="1", and the line between them gets no attribute.
            int answerNo = 0;
            for (int i = 0; i < listHashtable.Count; i++)
            {
                XmlElement xmlItem = xmlDoc.CreateElement("s");//会话容
                xmlItem.InnerText = listHashtable[i]["content"].ToString();
                if (listHashtable[i].ContainsKey("answer"))
                {
                    xmlItem.SetAttribute("answer", answerNo.ToString());
                    answerNo++;
                }
                xmlRoot.AppendChild(xmlItem);
            }
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Line texts are concatenated with no separator, and only the two ends of the whole result
        /// are trimmed, so " Hi" and "there " give "Hithere".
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
                XmlElement xmlItem = nodeList.Item(i) as XmlElement;
                sb.Append(xmlItem.InnerText);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// The answer value comes back as the written sequence number, such as "1", not as the
        /// value originally stored under the key. Lines without the attribute get no "answer" key.
        /// </summary>
        public static List<Hashtable> XmlStringToListHashtable(string xmlString)
        {
            List<Hashtable> listHashtable = new List<Hashtable>();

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
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement xmlItem = nodeList.Item(i) as XmlElement;
                string content = xmlItem.InnerText;
                content = (content == null) ? string.Empty : content;
                Hashtable hashtable = new Hashtable();
                hashtable.Add("content", content);
                // GetAttribute returns an empty string for a missing attribute, so the
                // empty-string test is the one that decides.
                if (xmlItem.GetAttribute("answer") != null && xmlItem.GetAttribute("answer") != string.Empty)
                {
                    hashtable.Add("answer", xmlItem.GetAttribute("answer").ToString());
                }
                listHashtable.Add(hashtable);
            }
            return listHashtable;
        }

        public static List<string> XmlStringToListItem(string xmlString)
        {
            List<string> listItem = new List<string>();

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
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement xmlItem = nodeList.Item(i) as XmlElement;
                listItem.Add(xmlItem.InnerText);
            }
            return listItem;
        }


        /// <summary>
        /// Keeps the text of lines whose answer attribute is non-empty. "0" is non-empty, so the
        /// first answer line is included.
        /// </summary>
        public static List<string> XmlStringToAnswerListItem(string xmlString)
        {
            List<string> listItem = new List<string>();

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
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement xmlItem = nodeList.Item(i) as XmlElement;
                if (xmlItem.GetAttribute("answer") != string.Empty)
                    listItem.Add(xmlItem.InnerText);
            }
            return listItem;
        }

        /// <summary>
        /// Counts the same lines that XmlStringToAnswerListItem keeps. For XML written by
        /// ListHashtableToXmlString, this equals the number of entries that had an "answer" key.
        /// </summary>
        public static int GetAnswerCount(string xmlString)
        {
            int total = 0;
            if (xmlString == null || xmlString == string.Empty)
            {
                return 0;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(xmlString);
            }
            catch (Exception ex)
            {
                return 0;
            }

            XmlNode xmlRoot = xmlDoc.SelectSingleNode("r");
            XmlNodeList nodeList = xmlRoot.ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement xmlItem = nodeList.Item(i) as XmlElement;
                if (xmlItem.GetAttribute("answer") != string.Empty)
                    total++;
            }
            return total;
        }





        public static bool IsMultiItem()
        {
            return true;
        }
    }
}
