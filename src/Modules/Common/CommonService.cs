/*
 * Holds the client's process-wide state and helpers as static members: folder and file paths, the
 * logged-in student, menu-code mappings, web service factories, one audio player, HTML fragment
 * builders, and read and write access to an XML settings file. The static constructor runs on
 * first use of any member. It creates the local data, temp and log folders, derives the dated log
 * file names, and writes a default settings file when none exists, so the path fields are set
 * before other members read them. GetConfigValue and SetConfigValue both load and save the file
 * named by ConfigFileName. GetRemainingDays combines the Student property with FuncConfig["Login"]
 * to pick the current product.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using MockExamClient.Modules.Common;
using MockExamClient.MSQBService;
using MockExamClient.QuestionManageService;
using MockExamClient.SystemManageService;
using System.Diagnostics;
using System.Xml;
using ScoreLibrary;

namespace MockExamClient.Modules.Common
{
    public static class CommonService
    {
        #region 公共常量

        #region 系统代码
        public static string SystemCode = String.Empty;

        #endregion
        #region 文件上传数据通
        /// <summary>
        /// Endpoint for the file upload channel. As public static fields they can be reassigned at
        /// run time, and nothing in this class reads them.
        /// </summary>
        public static string FileUploadIp = "192.168.2.80";
        public static int FileUploadPort = 10001;
        #endregion

        #region 分隔字符串
        /// <summary>
        /// Separator text offered to callers; nothing in this class reads it.
        /// </summary>
        public static string SplitString = "§№☆★○●◎◇◆□℃‰€";
        #endregion

        #endregion
        #region 声音类
        /// <summary>
        /// The one player this class keeps. Each PlayAudio call stops and replaces it, and
        /// StopAudio acts on whichever instance was created last; it stays null until the first
        /// play.
        /// </summary>
        private static MciUtil mciUtil = null;
        #endregion
        #region 当前系统登陆学生用户
        /// <summary>
        /// Assigned by callers after login. GetRemainingDays passes it to GetLoginProduct, which
        /// throws if it is still null because it enumerates student.Products.
        /// </summary>
        public static SystemManageService.Student Student { get; set; }
        #endregion
        #region 系统参数
        /// <summary>
        /// 系统临时文件存放文件夹
        /// </summary>
        public static String SystemTempPath = null;

        /// <summary>
        /// 系统运行日志存放文件夹
        /// </summary>
        public static String SystemLogPath = null;
        /// <summary>
        /// 功能产品对应模块配置
        /// </summary>
        public static Dictionary<string, string> FuncConfig = new Dictionary<string, string>();
        /// <summary>
        /// 客户端文件存放位置
        /// </summary>
        public static String AppStartupPath = null;
        /// <summary>
        /// 系统中文件存放位置
        /// </summary>
        public static String SystemPath = null;
        /// <summary>
        /// Config配置文件名
        /// </summary>
        public static String ConfigFileName = null;
        /// <summary>
        /// 错误日志名称
        /// </summary>
        public static String ErrorLogName = null;
        /// <summary>
        /// 操作日志名称
        /// </summary>
        public static String OperationLogName = null;
        #endregion
        #region 广告信息
        public static SystemManageService.AdvertInfo AdvertInfo { get; set; }
        /// <summary>
        /// 公司信息
        /// </summary>
        public static SystemManageService.AdvertInfo CompanyInfo { get; set; }
        #endregion
        #region 请求WebService的地址
        /// <summary>
        /// Read from application settings on every access, so a changed setting takes effect on the
        /// next read. A trailing slash is added only when missing: a value ending in "svc" becomes
        /// "svc/", while "svc/" is returned as is.
        /// </summary>
        public static string RequestUrl
        {
            get
            {
                String reqUrl = Properties.Settings.Default.RequestUrl;
                if (!reqUrl.EndsWith("/"))
                {
                    return reqUrl + "/";
                }
                return reqUrl;
            }
        }
        #endregion
        #region 系统是否已注册
        public static bool IsPassed { get; set; }
        #endregion
        #region 客户端登录菜单对应关系
        /// <summary>
        /// Maps a client menu key to the content type code it opens, and several keys share one
        /// code. For example, the three story keys map to "Story" and all six grade keys map to
        /// "ParagraphReading". Keys must stay unique, because Dictionary.Add throws on a duplicate
        /// and would make the static constructor fail.
        /// </summary>
        public static  Dictionary<string,string> TypeCodeDic =new Dictionary<string,string>();
        #endregion

        #region 静态构造
        /// <summary>
        /// Runs once, before the first access to any static member. An exception here surfaces as
        /// TypeInitializationException on that access and on every later one, so the whole class
        /// becomes unusable for the rest of the process.
        /// </summary>
        static CommonService()
        {
            #region 客户端菜单对应关系

            TypeCodeDic.Add("PhoneticSymbol", "Ipa");//国际音标
            TypeCodeDic.Add("HighFrequencySentence", "HighFrequencySentence");//高频句型
            TypeCodeDic.Add("Joke", "Joke");//笑话
            TypeCodeDic.Add("CelebrityStory", "Story");//名人故事
            TypeCodeDic.Add("LifeStory", "Story");//生活故事
            TypeCodeDic.Add("FableStory", "Story");//寓言故事
            TypeCodeDic.Add("Lecture", "Lecture");//小品讲座
            TypeCodeDic.Add("FigureReadingTheWord", "FigureReadingTheWord");//看图读词
            TypeCodeDic.Add("FigureTellTheSentence", "FigureTellTheSentence");//看图说句
            TypeCodeDic.Add("ListenPhraseSentence", "ASentenceHearingTheSentence");//听句子说短语
            TypeCodeDic.Add("ListenWordReadWord", "ASentenceHearingTheWord");//听句子读词
            TypeCodeDic.Add("ASentenceHearingTheWord", "ASentenceHearingTheWord");//一句多问听词
            TypeCodeDic.Add("ASentenceHearingTheSentence", "ASentenceHearingTheSentence");//一句多问听句子
            TypeCodeDic.Add("SentenceImitation", "SentenceImitation");//句子仿说
            TypeCodeDic.Add("ParagraphReading", "ParagraphReading");//段落朗读
            TypeCodeDic.Add("SentenceRepeat", "SentenceRepeat");//听句复述
            TypeCodeDic.Add("CommunicativeUse", "CommunicativeUse");//话题交际
            TypeCodeDic.Add("OralComposition", "OralComposition");//看图作文说
            TypeCodeDic.Add("StudiesManagement", "HistoryRealPaper");//历届真题
            TypeCodeDic.Add("SimulationQuestions", "MockPaper");//模拟考场
            TypeCodeDic.Add("Grade7A", "ParagraphReading");//七年级课A卷
            TypeCodeDic.Add("Grade7B", "ParagraphReading");//七年级课B卷
            TypeCodeDic.Add("Grade8A", "ParagraphReading");//八年级课A卷
            TypeCodeDic.Add("Grade8B", "ParagraphReading");//八年级课B卷
            TypeCodeDic.Add("Grade9A", "ParagraphReading");//九年级课A卷
            TypeCodeDic.Add("Grade9B", "ParagraphReading");//九年级课B卷            
            #endregion

            #region 设置系统参数
            Process thisProcess = Process.GetCurrentProcess();
            var path = thisProcess.MainModule.FileName;
            var time = File.GetCreationTime(path);
            //客户端访问路径
            AppStartupPath = Application.StartupPath;
            //系统文件夹
            SystemPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MockExamClient";
            // All client data lives under the user's local application data folder. Each folder is
            // created only when absent, so restarts keep earlier logs and the settings file.
            if (!Directory.Exists(SystemPath))
            {
                Directory.CreateDirectory(SystemPath);
            }
            //系统临时文件夹
            SystemTempPath = Path.Combine(SystemPath, "temp");
            if (!Directory.Exists(SystemTempPath))
            {
                Directory.CreateDirectory(SystemTempPath);
            }
            //系统日志文件夹
            SystemLogPath = Path.Combine(SystemPath, "log");
            if (!Directory.Exists(SystemLogPath))
            {
                Directory.CreateDirectory(SystemLogPath);
            }
            //系统日志文件名
            ErrorLogName = Path.Combine(SystemLogPath, String.Format("error_{0}.log", DateTime.Now.ToString("yyyyMMdd")));
            //系统操作文件名
            OperationLogName = Path.Combine(SystemLogPath, String.Format("info_{0}.log", DateTime.Now.ToString("yyyyMMdd")));
            //系统配置文件名
            ConfigFileName = Path.Combine(SystemPath, "MockExamClient.config");
            // Log names carry the date of the first access to this class, so a process that keeps
            // running past midnight goes on writing to the earlier day's files. ConfigFileName and
            // ErrorLogName are assigned before CreateConfigFile runs, because it saves to the
            // first and logs failures to the second.
            if (!File.Exists(ConfigFileName))
            {
                CreateConfigFile();
            }
            // GetLoginProduct reads this entry with the indexer, which throws KeyNotFoundException
            // if it is removed. Callers can overwrite the value to change which product code is
            // looked up.
            FuncConfig.Add("Login", "MiddleSchool");//初始化为中学考场模拟 
            #endregion
        }
        #endregion
        #region 获取WebService服务
        /// <summary>
        /// Each factory call builds a new service object. Nothing is cached or shared between
        /// calls, so settings changed on one instance do not carry over to the next.
        /// </summary>
        public static QuestionManageService.QuestionManageService GetQuestionManageService()
        {
            return new QuestionManageService.QuestionManageService();
        }

        public static SystemManageService.SystemManageService  GetSystemManageService()
        {
            return new SystemManageService.SystemManageService();
        }
        public static MockExamClient.MSQBService.MSQBService GetMSQBService()
        {
            return new MockExamClient.MSQBService.MSQBService();
        }
        #endregion
        #region 暂停声音
        /// <summary>
        /// Does nothing before the first PlayAudio call. Afterwards it stops the most recent player
        /// but keeps the reference, so the next play stops it again before replacing it.
        /// </summary>
        public static void StopAudio()
        {
            if (mciUtil != null)
            {
                mciUtil.StopT();
            }
        }
        /// <summary>
        /// Plays an existing file by path. The previously held player is stopped before a new one
        /// is created and assigned, so this class never holds more than one.
        /// </summary>
        public static void PlayAudio(string audioFileName)
        {
            if (mciUtil != null)
            {
                mciUtil.StopT();
            }
            mciUtil = new MciUtil();
            mciUtil.FileName = audioFileName;
            mciUtil.play();
        }
        #endregion
        #region 播放声音
        /// <summary>
        /// Writes the bytes to the temp folder under audioFileName and plays that copy; a null
        /// array returns at once without stopping what is playing. The folder is checked again
        /// because it may have been removed since the static constructor created it. An existing
        /// file of the same name is deleted and replaced, so two clips sharing a name overwrite
        /// each other.
        /// </summary>
        public static void PlayAudio(byte[] data, string audioFileName)
        {
            if (data != null)
            {
                if (mciUtil != null)
                {
                    mciUtil.StopT();
                }
                if (!Directory.Exists(SystemTempPath))
                {
                    Directory.CreateDirectory(SystemTempPath);
                }
                String tempFileName = SystemTempPath + @"\" + audioFileName;
                if (File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }

                using (FileStream fs = new FileStream(tempFileName, FileMode.Create, FileAccess.Write))
                {
                    // Closing the writer also closes the file stream, so the whole clip is on disk
                    // before the player is given the file name.
                    BinaryWriter writer = new BinaryWriter(fs);
                    writer.Write(data);
                    writer.Close();
                }
                mciUtil = new MciUtil();
                mciUtil.FileName = tempFileName;

                mciUtil.play();
            }
        }
        #endregion
        #region 在Div中添加内容
        /// <summary>
        /// Writes a complete div in one call. Content is placed between the opening and closing
        /// tags exactly as given, so it may itself be HTML built by the other helpers.
        /// </summary>
        public static void AppendInDiv(StringBuilder html, String content, String className)
        {
            html.Append("<div class=\"" + className + "\">" + content + "</div>");
        }
        public static void AppendInDiv(StringBuilder html, String content, String className, String id)
        {
            html.Append("<div class=\"" + className + "\" id=\"" + id + "\">" + content + "</div>");
        }
        #endregion

        #region 在Div中添加起始
        /// <summary>
        /// Opens a div without closing it. Every call needs a matching AppendDivEnd later on the
        /// same builder, with nested divs closed in reverse order.
        /// </summary>
        public static void AppendDivStart(StringBuilder html, String className)
        {
            html.Append("<div class=\"" + className + "\">");
        }
        public static void AppendDivStart(StringBuilder html, String className, String id)
        {
            html.Append("<div class=\"" + className + "\" id=\"" + id + "\">");
        }
        #endregion

        #region 在Div中添加结束
        public static void AppendDivEnd(StringBuilder html)
        {
            html.Append("</div>");
        }
        #endregion

        #region 直接添加内容
        public static void AppendContent(StringBuilder html, string content)
        {
            html.Append(content);
        }
        #endregion

        #region 在段落中添加内容的起始
        /// <summary>
        /// 在段落中添加内容的起始
        /// </summary>
        /// <param name="html"></param>
        /// <param name="id"></param>
        public static void AppendParagraphStart(StringBuilder html, String id)
        {
            html.Append("<p id=\"" + id + "\">");
        }
        /// <summary>
        /// Both overloads open a paragraph that AppendParagraphEnd must close on the same builder.
        /// </summary>
        public static void AppendParagraphStart(StringBuilder html)
        {
            html.Append("<p>");
        }
        #endregion

        #region 在段落中添加内容的末尾
        /// <summary>
        /// 在段落中添加内容的末尾
        /// </summary>
        /// <param name="html"></param>
        public static void AppendParagraphEnd(StringBuilder html)
        {
            html.Append("</p>");
        }
        #endregion

        #region 在句子中添加内容的起始
        /// <summary>
        /// 在句子中添加内容的起始
        /// </summary>
        /// <param name="html"></param>
        /// <param name="tipIndex"></param>
        public static void AppendSentenceStart(StringBuilder html, int tipIndex)
        {
            // Gives each sentence span an id of "s" followed by the index, so tipIndex 3 yields id
            // s3. Ids are unique within a page only if the indexes passed are.
            html.Append("<span id=\"s" + tipIndex + "\">");
        }
        #endregion

        #region 在句子中添加内容的末尾
        /// <summary>
        /// 在句子中添加内容的末尾
        /// </summary>
        /// <param name="html"></param>
        public static void AppendSentenceEnd(StringBuilder html)
        {
            html.Append("</span>");
        }
        #endregion

        #region 在高亮内容中添加内容的起始
        /// <summary>
        /// 在高亮内容中添加内容的起始
        /// </summary>
        /// <param name="html"></param>
        public static void AppendHighlineStart(StringBuilder html)
        {
            // The opening tag wires mouse events to showTip and hideTip, which the page that
            // displays this HTML must define. Here showTip receives the element itself, whereas
            // GetHighlineHtml passes a key string.
            html.Append("<b onmouseover=\"showTip(this);\" onmouseout=\"hideTip();\">");
        }
        #endregion

        #region 在高亮内容中添加内容的末尾
        /// <summary>
        /// 在高亮内容中添加内容的末尾
        /// </summary>
        /// <param name="html"></param>
        public static void AppendHighlineEnd(StringBuilder html)
        {
            html.Append("</b>");
        }
        #endregion

        #region 构造高亮内容Html
        /// <summary>
        /// 构造高亮内容Html
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="key">Word格式：W GUID 句号,多个逗号分隔
        ///                    例如：(W280EAB8E-092A-4D0E-9281-E3B85C040B8F.1,W280EAB8E-092A-4D0E-9281-E3B85C040B8F.2)
        ///                    Phrase格式：P GUID 编号 行 列，以分隔符隔开
        /// </param>
        /// <returns></returns>
        public static string GetHighlineHtml(string content, string key)
        {
            // Builds the whole highlighted element as a returned string instead of appending it.
            // The key is placed inside a single-quoted script argument, so showTip receives it as
            // text.
            return "<b onmouseover=\"showTip('" + key + "');\" onmouseout=\"hideTip();\">" + content + "</b>";
        }
        #endregion

        #region 构造加粗内容
        public static string GetLabelHtml(string content)
        {
            return "<b>" + content + "</b>";
        }
        #endregion

        #region 创建配置文件
        /// <summary>
        /// 创建配置文件
        /// </summary>
        public static void CreateConfigFile()
        {
            // Produces an XML declaration and a configuration root holding one appSettings
            // element. That element gets add entries for IsRP with value 0 and for UID and PWD
            // with empty values, and the document is saved over ConfigFileName. Any exception is
            // logged to the error log and swallowed, so the caller cannot tell whether the file
            // was written.
            XmlDeclaration xmldecl;
            try
            {
                XmlDocument doc = new XmlDocument();
                //创建文档说明部分
                xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(xmldecl);

                //创建Configuration根节点
                XmlElement configurationElement = doc.CreateElement("configuration");

                //创建控件属性节点
                XmlElement appSettingsElement = doc.CreateElement("appSettings");

                //创建记录私密模式的节点元素
                XmlElement isRPElement = doc.CreateElement("add");
                isRPElement.SetAttribute("key", "IsRP");//记录配置项名称
                isRPElement.SetAttribute("value", "0");//记录配置项值
                appSettingsElement.AppendChild(isRPElement);

                //创建记录用户名的节点元素
                XmlElement uidElement = doc.CreateElement("add");
                uidElement.SetAttribute("key", "UID");//记录配置项名称
                uidElement.SetAttribute("value", "");//记录配置项值
                appSettingsElement.AppendChild(uidElement);

                //创建记录密码的节点元素
                XmlElement pwdElement = doc.CreateElement("add");
                pwdElement.SetAttribute("key", "PWD");//记录配置项名称
                pwdElement.SetAttribute("value", "");//记录配置项值
                appSettingsElement.AppendChild(pwdElement);

                configurationElement.AppendChild(appSettingsElement);
                doc.AppendChild(configurationElement);

                doc.Save(ConfigFileName);
            }
            catch (Exception exp)
            {
                QuestionData.Common.FileUtil.WriteLog(ErrorLogName, "CreateConfigFile", exp);
            }
        }
        #endregion

        #region 获得配置文件中指定的项的值
        /// <summary>
        /// 获得配置文件中指定的项的值
        /// </summary>
        /// <param name="appKey">项的名称</param>
        /// <returns>返回匹配的项的值</returns>
        public static string GetConfigValue(string appKey)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs referenced
            // from the file.
            xmlDoc.XmlResolver = null;
            XmlNode xNode;
            XmlElement xElem = null;
            try
            {
                xmlDoc.Load(ConfigFileName);
                xNode = xmlDoc.SelectSingleNode("//appSettings");
                // The leading // makes the search run over the whole document, not only under
                // appSettings, and SelectSingleNode returns the first add element with that key in
                // document order. Only XmlException is caught, so a missing file or a missing
                // appSettings element raises another exception that reaches the caller.
                xElem = (XmlElement)xNode.SelectSingleNode("//add[@key=\"" + appKey + "\"]");
            }
            catch (XmlException exp)
            {
                QuestionData.Common.FileUtil.WriteLog(ErrorLogName, "GetConfigValue", exp);
            }
            // Returns an empty string both when the key is absent and when the file could not be
            // parsed, so callers cannot tell an unset key from an empty value.
            if (xElem != null) return xElem.GetAttribute("value");
            return "";
        }
        #endregion

        #region 设置配置文件中指定的项的值
        /// <summary>
        /// 设置配置文件中指定的项的值
        /// </summary>
        /// <param name="appKey">项的名称</param>
        /// <param name="appValue">项的值</param>
        public static void SetConfigValue(string appKey, string appValue)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(ConfigFileName);
                XmlNode xNode;
                XmlElement xElem;
                xNode = xmlDoc.SelectSingleNode("//appSettings");
                // Updates the first matching entry in place or, when none exists, appends a new
                // add element under appSettings, and then saves the whole document. Repeated calls
                // with the same key therefore keep one entry rather than adding duplicates.
                xElem = (XmlElement)xNode.SelectSingleNode("//add[@key=\"" + appKey + "\"]");
                if (xElem != null)
                    xElem.SetAttribute("value", appValue);
                else
                {
                    XmlElement addElement = xmlDoc.CreateElement("add");
                    addElement.SetAttribute("key", appKey);//记录配置项名称
                    addElement.SetAttribute("value", appValue);//记录配置项值
                    xNode.AppendChild(addElement);
                }
                xmlDoc.Save(ConfigFileName);
            }
            catch (XmlException exp)
            {
                QuestionData.Common.FileUtil.WriteLog(ErrorLogName, "SetConfigValue", exp);
            }
        }
        #endregion

        #region 剩余使用期限
        /// <summary>
        /// 学生的当前产品(FuncConfig["Login"])；多个匹配时取最后一个，没有时为null
        /// </summary>
        public static SystemManageService.Product GetLoginProduct(SystemManageService.Student student)
        {
            SystemManageService.Product loginProduct = null;
            // Compares each ProductCode with the FuncConfig entry by string equality. A null
            // Products collection or a null ProductCode throws NullReferenceException instead of
            // yielding null.
            foreach (SystemManageService.Product Product in student.Products)
            {
                if (Product.ProductCode.Equals(FuncConfig["Login"]))
                {
                    loginProduct = Product;
                }
            }
            return loginProduct;
        }

        /// <summary>
        /// 获取剩余使用期限
        /// </summary>
        /// <returns></returns>
        public static string GetRemainingDays()
        {

            //剩余使用期限  
            String remainingDays = "";
            SystemManageService.Product Product = GetLoginProduct(CommonService.Student);
            if (Product != null)
            {
                // The day count, a space and the unit character are joined, so a product with
                // RemainingDays 30 gives "30 天". When no product matches, the empty string is
                // returned.
                remainingDays = Product.RemainingDays + "\x0020" + "天";
            }

            return remainingDays;
        }
        #endregion
    }
}
