/*
 * Converts a passage, held as paragraphs of sentences, to and from XML with an r root carrying af
 * and tm attributes, a p element per paragraph and an s element per sentence.
 * ListStringToXmlString writes that form. The readers rebuild the nested list, flatten it into one
 * string, or cut it into items by the tm mode, which XmlStringToListItem reads through
 * GetTestMode. Titles and word paraphrases use their own r documents with i children, each with
 * its own writer and reader pair. The readers parse with no resolver and return null or the input
 * text when parsing fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace MockExamClient.QuestionTemplate.Transform
{
    public class Mdl_Biography
    {
        /// <summary>
        /// The af attribute takes audioFileType as given, and tm is "s" when isSentenceTest is true
        /// and "p" otherwise. Sentences are stored untrimmed, so [["A.", "B."], ["C."]] with
        /// audioFileType "x" and isSentenceTest true writes &lt;r af="x"
        /// tm="s"&gt;&lt;p&gt;&lt;s&gt;A.&lt;/s&gt;&lt;s&gt;B.&lt;/s&gt;&lt;/p&gt;&lt;p&gt;&lt;s&gt;C.&lt;/s&gt;&lt;/p&gt;&lt;/r&gt;.
        /// </summary>
        public static string ListStringToXmlString(List<List<string>> listString, string audioFileType,bool isSentenceTest)
        {
            // Null input gives an empty string, but an empty outer list still writes the r root
            // with both attributes.
            if (listString == null)
            {
                return string.Empty;
            }
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");
            xmlRoot.SetAttribute("af", audioFileType);
            if (isSentenceTest) 
            {
                xmlRoot.SetAttribute("tm", "s");
            }
            else
            {
                xmlRoot.SetAttribute("tm", "p");
            }
            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement xmlParagraph = xmlDoc.CreateElement("p");

                for (int j = 0; j < listString[i].Count; j++)
                {
                    string sentence = listString[i][j];
                    XmlElement xmlSentence = xmlDoc.CreateElement("s");
                    xmlSentence.InnerText = sentence;
                    xmlParagraph.AppendChild(xmlSentence);
                }

                xmlRoot.AppendChild(xmlParagraph);
            }
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }


        /// <summary>
        /// Returns the root's af attribute, or an empty string when it is absent. On a parse error
        /// it returns the input itself, so a caller can receive non-XML text instead of an
        /// attribute value.
        /// </summary>
        public static string GetAudioFileType(string xmlString)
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
            string type = (xmlRoot as XmlElement).GetAttribute("af");
            return type;
        }

        /// <summary>
        /// Reads tm the same way. XmlStringToListItem depends on this returning "s" for
        /// sentence-by-sentence documents; an absent attribute comes back empty.
        /// </summary>
        public static string GetTestMode(string xmlString)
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
            string type = (xmlRoot as XmlElement).GetAttribute("tm");
            return type;
        }

        /// <summary>
        /// Paragraph and sentence texts are appended with no separator, so the example written
        /// above flattens to "A.B.C.".
        /// </summary>
        public static string XmlStringToString(string xmlString)
        {
            if (xmlString == null || xmlString == string.Empty)
            {
                return string.Empty;
            }
            StringBuilder stbResult = new StringBuilder();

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

            // A document whose root is not r comes back as it is, like text that is not XML.
            XmlNode xmlRoot = xmlDoc.SelectSingleNode("r");
            if (xmlRoot == null)
            {
                return xmlString;
            }
            XmlNodeList nodeList = xmlRoot.ChildNodes;

            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode xmlNodeParagraph = nodeList.Item(i);
                XmlNodeList nodeListParagraph = xmlNodeParagraph.ChildNodes;

                for (int j = 0; j < nodeListParagraph.Count; j++)
                {
                    XmlNode xmlNodeSentence = nodeListParagraph.Item(j);
                    string sentence = xmlNodeSentence.InnerText;
                    stbResult.Append(sentence);
                }

            }
            return stbResult.ToString();
        }

        /// <summary>
        /// Rebuilds the nested paragraph list in document order. The af and tm attributes are not
        /// part of the result and can be read with GetAudioFileType and GetTestMode.
        /// </summary>
        public static List<List<string>> XmlStringToListString(string xmlString)
        {
            List<List<string>> listString = new List<List<string>>();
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
                List<string> paragraph = new List<string>();
                XmlNode xmlNodeParagraph = nodeList.Item(i);
                XmlNodeList nodeListParagraph = xmlNodeParagraph.ChildNodes;

                for (int j = 0; j < nodeListParagraph.Count; j++)
                {
                    XmlNode xmlNodeSentence = nodeListParagraph.Item(j);
                    string sentence = xmlNodeSentence.InnerText;
                    paragraph.Add(sentence);
                }
                listString.Add(paragraph);
            }
            return listString;
        }

        /// <summary>
        /// Yields one item per answerable unit. With tm "s" the example above becomes ["A.", "B.",
        /// "C."]; with any other tm value, including a missing one, it becomes ["A.B.", "C."].
        /// </summary>
        public static List<string> XmlStringToListItem(string xmlString)
        {
            List<string> items = new List<string>();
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
            // The same string is parsed a second time here to read tm, so the mode comes from the
            // root whose children are walked below.
            string testMode = MockExamClient.QuestionTemplate.Transform.Mdl_Biography.GetTestMode(xmlString);
            if (testMode == "s")//逐句
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlNode xmlNodeParagraph = nodeList.Item(i);
                    XmlNodeList nodeListParagraph = xmlNodeParagraph.ChildNodes;

                    for (int j = 0; j < nodeListParagraph.Count; j++)
                    {
                        XmlNode xmlNodeSentence = nodeListParagraph.Item(j);
                        string sentence = xmlNodeSentence.InnerText;
                        items.Add(sentence);
                    }
                }
            }
            else //整段
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlNode xmlNodeParagraph = nodeList.Item(i);
                    XmlNodeList nodeListParagraph = xmlNodeParagraph.ChildNodes;
                    StringBuilder paragraph=new StringBuilder();
                    for (int j = 0; j < nodeListParagraph.Count; j++)
                    {
                        XmlNode xmlNodeSentence = nodeListParagraph.Item(j);
                        string sentence = xmlNodeSentence.InnerText;
                        paragraph.Append(sentence);
                    }
                    items.Add(paragraph.ToString());
                }
            }
            return items;
        }

        /// <summary>
        /// 是否分小题
        /// </summary>
        /// <returns></returns>
        public static bool IsMultiItem()
        {
            return true;
        }

        /// <summary>
        /// Splits only on "\r\n" and drops empty entries, so "T1\r\n\r\nT2" becomes
        /// &lt;r&gt;&lt;i&gt;T1&lt;/i&gt;&lt;i&gt;T2&lt;/i&gt;&lt;/r&gt;. A bare "\n" stays inside
        /// its line, and null gives an empty string.
        /// </summary>
        public static string TitleStringToXml(string title)
        {
            if (title == null)
            {
                return string.Empty;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");

            string[] strTitle = title.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < strTitle.Length; i++)
            {
                XmlElement xmlItem = xmlDoc.CreateElement("i");
                xmlItem.InnerText = strTitle[i];
                xmlRoot.AppendChild(xmlItem);
            }
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Joins the i texts with "\r\n" between them and none after the last. The example above
        /// therefore reads back as "T1\r\nT2" without its blank line. Null, empty or unparsable
        /// input returns null.
        /// </summary>
        public static string TitleXmlToString(string xmlString)
        {
            StringBuilder stbTitle = new StringBuilder();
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
                XmlNode node = nodeList.Item(i);
                stbTitle.Append(node.InnerText);
                if (i < nodeList.Count - 1)
                {
                    stbTitle.Append("\r\n");
                }
            }
            return stbTitle.ToString();
        }

        /// <summary>
        /// Each Hashtable needs non-null "word", "paraphrase" and "view" values, because ToString
        /// is called on all three. Each entry becomes an i element with i1, i2 and i3 children in
        /// that order.
        /// </summary>
        public static string ParaphraseListHashtableToXml(List<Hashtable> listHt)
        {
            if (listHt == null)
            {
                return string.Empty;
            }
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlRoot = xmlDoc.CreateElement("r");

            for (int i = 0; i < listHt.Count; i++)
            {
                XmlElement xmlItem = xmlDoc.CreateElement("i");
                string word = listHt[i]["word"].ToString();
                string paraphrase = listHt[i]["paraphrase"].ToString();
                string view = listHt[i]["view"].ToString();
                XmlElement xmlItem1 = xmlDoc.CreateElement("i1");
                xmlItem1.InnerText = word;
                xmlItem.AppendChild(xmlItem1);

                XmlElement xmlItem2 = xmlDoc.CreateElement("i2");
                xmlItem2.InnerText = paraphrase;
                xmlItem.AppendChild(xmlItem2);

                XmlElement xmlItem3 = xmlDoc.CreateElement("i3");
                xmlItem3.InnerText = view;
                xmlItem.AppendChild(xmlItem3);
                xmlRoot.AppendChild(xmlItem);
            }
            xmlDoc.AppendChild(xmlRoot);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Children are read by position, so each i needs at least i1 and i2. The view falls back
        /// to the word when i3 is empty or when the entry does not have exactly three children; for
        /// &lt;i&gt;&lt;i1&gt;run&lt;/i1&gt;&lt;i2&gt;move fast&lt;/i2&gt;&lt;/i&gt; the view is
        /// "run".
        /// </summary>
        public static List<Hashtable> ParaphraseXmlToListHashtable(string xmlString)
        {
            List<Hashtable> listHt = new List<Hashtable>();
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
                XmlNodeList xmlNodeList = nodeList[i].ChildNodes;
                Hashtable ht = new Hashtable();
                ht.Add("word", xmlNodeList[0].InnerText);
                ht.Add("paraphrase", xmlNodeList[1].InnerText);
                if (xmlNodeList.Count == 3 && !string.IsNullOrEmpty(xmlNodeList[2].InnerText))
                {
                    ht.Add("view", xmlNodeList[2].InnerText);
                }
                else
                {
                    ht.Add("view", xmlNodeList[0].InnerText);
                }
                listHt.Add(ht);
            }

            return listHt;
        }

        /// <summary>
        /// Builds a lookup keyed by the lower-cased word. Each value is the view text, then
        /// CommonService.SplitString, then the meaning, with the same view fallback as
        /// ParaphraseXmlToListHashtable.
        /// </summary>
        public static Hashtable ParaphraseXmlToHashtable(string xmlString)
        {
            Hashtable listHt = new Hashtable();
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
                XmlNodeList xmlNodeList = nodeList[i].ChildNodes;
                string word = xmlNodeList[0].InnerText;
                string wordMean = xmlNodeList[1].InnerText;
                string viewWord = word;
                if (xmlNodeList.Count == 3 && !string.IsNullOrEmpty(xmlNodeList[2].InnerText))
                {
                    viewWord = xmlNodeList[2].InnerText;
                }
                // Entries with an empty word are skipped, and duplicates are matched after
                // lower-casing. So for "Run" followed by "run", only the first is kept, under the
                // key "run".
                if (xmlNodeList[0].InnerText != string.Empty)
                    if (!listHt.ContainsKey(xmlNodeList[0].InnerText.ToLower()))
                    {
                        listHt.Add(word.ToLower(), viewWord + MockExamClient.Modules.Common.CommonService.SplitString + wordMean);
                    }
            }

            return listHt;
        }
    }
}
