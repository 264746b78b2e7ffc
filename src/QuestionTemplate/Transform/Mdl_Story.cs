/*
 * Converts a read-aloud passage between nested string lists and an XML string, and does the same
 * for its titles and word glosses. The passage XML has an r root carrying af (audio source) and tm
 * (s for sentence mode, p otherwise) attributes. Under it are p elements for paragraphs, each
 * holding s elements for sentences. ListStringToXmlString writes this layout, and the XmlString
 * readers take it back as nested lists, flat text or display items. Titles are stored as one i
 * element per line, and glosses as i elements with i1, i2 and i3 children for word, paraphrase and
 * view. On empty or unparsable text, readers return null, an empty string or the input unchanged,
 * depending on the method.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using MockExamClient.Modules.Common;

namespace MockExamClient.QuestionTemplate.Transform
{
    /// <summary>
    /// 短文朗读，数据模型类
    /// </summary>
    public class Mdl_Story
    {
        /// <summary>
        /// 内容集合转换为XML字符串，并设置音频来源方式和测试模式
        /// </summary>
        /// <param name="listString">内容集合</param>
        /// <param name="audioFileType">音频来源方式</param>        
        /// <param name="isSentenceTest">是否句子朗读</param>
        /// <returns>XML字符串</returns>
        public static string ListStringToXmlString(List<List<string>> listString, string audioFileType, bool isSentenceTest)
        {
            // Example: [["A.", "B."], ["C."]] with audioFileType "x" and isSentenceTest true gives
            // <r af="x" tm="s"><p><s>A.</s><s>B.</s></p><p><s>C.</s></p></r>.
            if (listString == null) return string.Empty;

            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("r");
            root.SetAttribute("af", audioFileType);
            // tm is always written, so readers find either s or p; isSentenceTest alone chooses
            // between them.
            if (isSentenceTest) root.SetAttribute("tm", "s"); else root.SetAttribute("tm", "p");

            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement paragraph = xml.CreateElement("p");

                for (int j = 0; j < listString[i].Count; j++)
                {
                    string word = listString[i][j];
                    XmlElement sentence = xml.CreateElement("s");
                    sentence.InnerText = word;
                    paragraph.AppendChild(sentence);
                }

                // Paragraphs keep the order of the outer list, and sentences keep the order of
                // each inner list.
                root.AppendChild(paragraph);
            }

            xml.AppendChild(root);
            return xml.InnerXml;
        }

        /// <summary>
        /// 获取XML字符串的音频来源方式
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>音频来源方式</returns>
        public static string GetAudioFileType(string xmlString)
        {
            // Returns the af attribute, or an empty string when the root has none. Text that does
            // not parse comes back unchanged instead of as an audio source.
            if (xmlString == null || xmlString == string.Empty) return string.Empty;

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(xmlString);
            }
            catch (System.Exception)
            {
                return xmlString;
            }
            XmlNode root = xml.SelectSingleNode("r");
            string audioFileType = (root as XmlElement).GetAttribute("af");

            return audioFileType;
        }

        /// <summary>
        /// 获取XML字符串的测试模式
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>测试模式</returns>
        public static string GetTestMode(string xmlString)
        {
            // Follows the same pattern as GetAudioFileType, reading the tm attribute.
            // XmlStringToListItem relies on it to choose between sentence items and paragraph
            // items.
            if (xmlString == null || xmlString == string.Empty) return string.Empty;

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(xmlString);
            }
            catch (System.Exception)
            {
                return xmlString;
            }
            XmlNode root = xml.SelectSingleNode("r");
            string testMode = (root as XmlElement).GetAttribute("tm");

            return testMode;
        }

        /// <summary>
        /// XML字符串转换为字符串
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>字符串</returns>
        public static string XmlStringToString(string xmlString)
        {
            // Joins every sentence of every paragraph with no separator, so the example passage
            // becomes "A.B.C.". Input that is not XML, or has no r root, is returned as it is.
            if (xmlString == null || xmlString == string.Empty) return string.Empty;

            StringBuilder sb = new StringBuilder();
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(xmlString);
            }
            catch (System.Exception)
            {
                return xmlString;
            }
            XmlNode root = xml.SelectSingleNode("r");
            if (root == null) return xmlString;
            XmlNodeList paragraphs = root.ChildNodes;

            for (int i = 0; i < paragraphs.Count; i++)
            {
                XmlNode paragraph = paragraphs.Item(i);
                XmlNodeList sentences = paragraph.ChildNodes;
                for (int j = 0; j < sentences.Count; j++)
                {
                    XmlNode sentence = sentences.Item(j);
                    string word = sentence.InnerText;

                    sb.Append(word);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// XML字符串转换到内容集合
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        public static List<List<string>> XmlStringToListString(string xmlString)
        {
            List<List<string>> listParagraph = new List<List<string>>();

            // Inverse of ListStringToXmlString: the example passage reads back as [["A.", "B."],
            // ["C."]], and the af and tm attributes are dropped. Null, empty or unparsable input
            // gives null.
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
            // Every child of the root is taken as a paragraph, and every child of that as a
            // sentence, without checking element names.
            XmlNodeList paragraphs = root.ChildNodes;

            for (int i = 0; i < paragraphs.Count; i++)
            {
                List<string> listSentence = new List<string>();

                XmlNode paragraph = paragraphs.Item(i);
                XmlNodeList sentences = paragraph.ChildNodes;
                for (int j = 0; j < sentences.Count; j++)
                {
                    XmlNode sentence = sentences.Item(j);
                    string word = sentence.InnerText;

                    listSentence.Add(word);
                }

                listParagraph.Add(listSentence);
            }

            return listParagraph;
        }

        /// <summary>
        /// XML字符串转换集合
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>集合</returns>
        public static List<string> XmlStringToListItem(string xmlString)
        {
            // Returns null for null, empty or unparsable input or a missing r root. Otherwise it
            // returns a list, which may be empty.
            List<string> items = new List<string>();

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
            if (root == null) return null;
            XmlNodeList paragraphs = root.ChildNodes;

            // Parses the same string a second time to read tm. Any value other than s, including a
            // missing attribute, selects paragraph mode.
            string testMode=GetTestMode(xmlString);

            // In sentence mode each s becomes its own item, so the example gives ["A.", "B.",
            // "C."].
            if (testMode == "s")
            {
                //句子朗读
                for (int i = 0; i < paragraphs.Count; i++)
                {
                    XmlNode paragraph = paragraphs.Item(i);
                    XmlNodeList sentences = paragraph.ChildNodes;

                    for (int j = 0; j < sentences.Count; j++)
                    {
                        XmlNode sentence = sentences.Item(j);
                        string word = sentence.InnerText;

                        items.Add(word);
                    }
                }
            }
            else
            {
                // In paragraph mode the sentences of each p are joined without a separator into
                // one item, giving ["A.B.", "C."].
                for (int i = 0; i < paragraphs.Count; i++)
                {
                    XmlNode paragraph = paragraphs.Item(i);
                    XmlNodeList sentences = paragraph.ChildNodes;
                    StringBuilder sb = new StringBuilder();
                    for (int j = 0; j < sentences.Count; j++)
                    {
                        XmlNode sentence = sentences.Item(j);
                        string word = sentence.InnerText;
                        sb.Append(word);
                    }
                    items.Add(sb.ToString());
                }
            }
            
            return items;
        }

        /// <summary>
        /// 是否多项
        /// </summary>
        /// <returns>始终为True</returns>
        public static bool IsMultiItem()
        {
            // Takes no input; the answer is fixed for this question type.
            return true;
        }
       
        /// <summary>
        /// 将标题字符串转换为XML字符串
        /// </summary>
        /// <param name="title">标题字符串</param>
        /// <returns>XML字符串</returns>
        public static string TitleStringToXml(string title)
        {
            // A null title gives an empty string. An empty title gives a bare r root with no i
            // children.
            if (title == null) return string.Empty;

            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("r");
            // Only CRLF separates lines, and empty lines are dropped. So "a\r\n\r\nb" yields two i
            // elements, and a lone LF stays inside its line.
            string[] titles = title.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < titles.Length; i++)
            {
                XmlElement t = xml.CreateElement("i");
                t.InnerText = titles[i];
                root.AppendChild(t);
            }
            xml.AppendChild(root);
            return xml.InnerXml;
        }

        /// <summary>
        /// 将XML字符串转换为标题字符串
        /// </summary>
        /// <param name="xmlString">标题XML字符串</param>
        /// <returns>字符串</returns>
        public static string TitleXmlToString(string xmlString)
        {
            StringBuilder sb = new StringBuilder();
            // Lines are rejoined with CRLF, with none after the last. A title read back from
            // TitleStringToXml therefore loses only its blank lines.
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
            for (int i = 0; i < items.Count; i++)
            {
                XmlNode item = items.Item(i);
                sb.Append(item.InnerText);
                if (i < items.Count - 1) sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 释义集合转换为XML字符串
        /// </summary>
        /// <param name="listHt">释义集合</param>
        /// <returns>XML字符串</returns>
        public static string ParaphraseListHashtableToXml(List<Hashtable> listHt)
        {
            // Each Hashtable must hold non-null word, paraphrase and view values, because ToString
            // is called on all three. Each entry becomes an i element with i1, i2 and i3 children
            // in that order.
            if (listHt == null) return string.Empty;

            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("r");
            for (int i = 0; i < listHt.Count; i++)
            {
                XmlElement t = xml.CreateElement("i");
                string word = listHt[i]["word"].ToString();
                string paraphrase = listHt[i]["paraphrase"].ToString();
                string view = listHt[i]["view"].ToString();
                XmlElement t1 = xml.CreateElement("i1");
                t1.InnerText = word;
                t.AppendChild(t1);
                XmlElement t2 = xml.CreateElement("i2");
                t2.InnerText = paraphrase;
                t.AppendChild(t2);
                XmlElement t3 = xml.CreateElement("i3");
                t3.InnerText = view;
                t.AppendChild(t3);
                root.AppendChild(t);
            }
            xml.AppendChild(root);
            return xml.InnerXml;
        }

        /// <summary>
        /// 释义XML字符串转换为集合
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>释义集合</returns>
        public static List<Hashtable> ParaphraseXmlToListHashtable(string xmlString)
        {
            List<Hashtable> lisHt = new List<Hashtable>();

            // Null, empty or unparsable input gives null. Children are read by position, so every
            // i needs at least i1 and i2.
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
            for (int i = 0; i < items.Count; i++)
            {
                XmlNodeList childItems = items[i].ChildNodes;
                Hashtable ht = new Hashtable();
                ht.Add("word", childItems[0].InnerText);
                ht.Add("paraphrase", childItems[1].InnerText);
                // view falls back to the word when the third child is missing or its text is
                // empty, so each table has all three keys.
                if (childItems.Count == 3 && !string.IsNullOrEmpty(childItems[2].InnerText))
                {
                    ht.Add("view", childItems[2].InnerText);
                }
                else {
                    ht.Add("view", childItems[0].InnerText);
                }
                lisHt.Add(ht);
            }
            return lisHt;
        }

        /// <summary>
        /// 释义XML字符串转换为以小写单词为键的集合
        /// </summary>
        /// <param name="xmlString">XML字符串</param>
        /// <returns>释义集合</returns>
        public static Hashtable ParaphraseXmlToHashtable(string xmlString)
        {
            // Builds a lookup keyed by the lower-cased word. For example, word "Apple", paraphrase
            // "fruit" and no view give key "apple" with value "Apple" + CommonService.SplitString
            // + "fruit".
            Hashtable lisHt = new Hashtable();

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
            for (int i = 0; i < items.Count; i++)
            {
                // Uses the same positional layout as ParaphraseXmlToListHashtable: i1 is the word,
                // i2 the paraphrase and the optional i3 the view.
                XmlNodeList childItems = items[i].ChildNodes;
                string word = childItems[0].InnerText;
                string paraphrase = childItems[1].InnerText;
                string viewWord = childItems[0].InnerText;

                if (childItems.Count == 3 && !string.IsNullOrEmpty(childItems[2].InnerText))
                {
                    viewWord = childItems[2].InnerText;
                }

                // Entries with an empty word are skipped. When two words differ only in case, the
                // first one kept wins, because ContainsKey stops the later Add from throwing.
                if(childItems[0].InnerText!=string.Empty && !lisHt.ContainsKey(childItems[0].InnerText.ToLower()))
                lisHt.Add(word.ToLower(), viewWord + CommonService.SplitString + paraphrase);
            }
            return lisHt;
        }
    }
}
