/*
 * Keeps the program's settings in static state and moves them to and from an XML file in a data
 * folder. ReadDefine must run first: it sets the file path, writes a default file if none exists,
 * loads application values into ApplicationSetting, and builds two parallel page lists,
 * PageSettings and a copied PageSettingsForUpdate, paired by an in-memory Id.
 * CreateNewPageSettingInstance appends to both lists. Save backs up the file, optionally updates
 * or removes one Id, then rewrites the whole file from ApplicationSetting and
 * PageSettingsForUpdate while holding SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using PriveTor.App.WebPageClipper.Extentions;

namespace PriveTor.App.WebPageClipper.Define
{
    /// <summary>
    /// 各種設定の一元管理とXMLファイルへの読み書きを行うクラス
    /// </summary>
    public static class SettingsController
    {
        // 定義ファイル名
        private const string DEFINE_FILE = "define.xml";

        // XML要素名
        private const string XML_ELE_ROOT = "WebPageClipperSettings";
        /// <summary>
        /// Both the reader methods and the writers look elements up by these names, so renaming one
        /// leaves files written earlier unreadable.
        /// </summary>
        private const string XML_ELE_APP_SETTING = "ApplicationSetting";
        private const string XML_ELE_PAGE_SETTINGS = "PageSettings";
        private const string XML_ELE_PAGE_SETTING = "PageSetting";

        /// <summary>
        /// Full path of define.xml, set only by ReadDefine; Save and its backup step rely on it
        /// being set.
        /// </summary>
        private static string _defineFile;

        /// <summary>
        /// Filled from the file or by CreateNewPageSettingInstance; Save pairs each entry with the
        /// PageSettingsForUpdate entry that has the same Id.
        /// </summary>
        public static List<PageSetting> PageSettings { get; set; }

        // 設定ウィンドウ用
        public static List<PageSetting> PageSettingsForUpdate { get; set; }

        /// <summary>
        /// Data folder given to the most recent ReadDefine call.
        /// </summary>
        public static string SettingDir {get; private set;}

        /// <summary>
        /// 定義ファイルの読み込み
        /// </summary>
        /// <param name="dataDir"></param>
        /// <returns></returns>
        public static bool ReadDefine(string dataDir)
        {
            // Stays true when the file already existed; false tells the caller that a default file
            // was just written.
            bool result = true;
            SettingDir = dataDir;
            _defineFile = Path.Combine(dataDir, DEFINE_FILE);

            if (!File.Exists(_defineFile))
            {
                // Writing the defaults to disk first lets a new file go through the same load path
                // as an existing one.
                CreateEmptySetting(_defineFile);
                result = false;
            }
            
            // Load throws if the file is not well-formed XML, and nothing here catches it.
            var rootEle = XElement.Load(_defineFile);

            ReadApplicationSetting(rootEle);
            PageSettings = ReadPageSettings(rootEle);
            // One CreateCopy per entry, in the same order, so the two lists start out matching.
            PageSettingsForUpdate = new List<PageSetting>();
            foreach (var pgStg in PageSettings)
            {
                PageSettingsForUpdate.Add(pgStg.CreateCopy());
            }

            return result;
        }

        /// <summary>
        /// 定義ファイルが無いときは定義ファイルを新規作成する。
        /// </summary>
        /// <param name="defineFile"></param>
        private static void CreateEmptySetting(string defineFile)
        {
            // Takes the same lock as Save, so the default file cannot be written while a save is
            // running.
            lock (SyncRoot)
            {
                var doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"));
                var rootEle = new XElement(XML_ELE_ROOT);
                var appSettingEle = new XElement(XML_ELE_APP_SETTING);
                var nodeList = new List<XElement>();
                // For example, UI culture "ja-JP" stores Language "ja-JP" and picks the first
                // start URL below; "en-US" stores "en-US" and picks the second.
                var currentLanguage = Thread.CurrentThread.CurrentUICulture.Name;
                nodeList.Add(new XElement("Language", currentLanguage));
                // Writes the current DoubleClickAction name; on a first start nothing has set it
                // yet, so it is the property's default value.
                nodeList.Add(new XElement("TrayIcon", new XAttribute("doubleClickAction", Enum.GetName(typeof(TrayAction), ApplicationSetting.DoubleClickAction))));
                // LINQ to XML writes bool content as lowercase "true"/"false", which bool.TryParse
                // in ReadApplicationSetting reads back.
                nodeList.Add(new XElement("MenuShowOnMouseOver", true));
                nodeList.Add(new XElement("CheckLatestVersion", true));
                nodeList.Add(new XElement("CaptureStartUrl", (currentLanguage == "ja-JP") ? "http://www.google.co.jp/" : "http://www.google.com/"));
                appSettingEle.Add(nodeList.ToArray());
                // An empty PageSettings element makes ReadPageSettings return an empty list
                // instead of null.
                var pageSettingsEle = new XElement(XML_ELE_PAGE_SETTINGS);

                rootEle.Add(appSettingEle);
                rootEle.Add(pageSettingsEle);

                doc.Add(rootEle);

                // The folder is created first because saving to a missing directory throws.
                var dir = Path.GetDirectoryName(defineFile);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                doc.Save(defineFile);
            }
        }

        /// <summary>
        /// ApplicationSettingの読み込み
        /// </summary>
        /// <param name="element"></param>
        private static void ReadApplicationSetting(XElement element)
        {
            // SingleOrDefault throws if the root holds more than one ApplicationSetting element.
            var appSttElement = element.Elements(XML_ELE_APP_SETTING).SingleOrDefault();
            ApplicationSetting.Language =appSttElement.Element("Language").ValueOrDefault(Thread.CurrentThread.CurrentUICulture.Name);
            bool isCheckLatestVersion;
            // If the text is not a boolean, TryParse fails and the property keeps whatever value
            // it already had.
            if(bool.TryParse(appSttElement.Element("CheckLatestVersion").ValueOrDefault("true"),out isCheckLatestVersion))
            {
                ApplicationSetting.IsCheckLatestVersion = isCheckLatestVersion;
            }
            ApplicationSetting.CaptureStartUrl = appSttElement.Element("CaptureStartUrl").ValueOrDefault(string.Empty);
            bool isMenuShowOnMouseOver;
            if(bool.TryParse(appSttElement.Element("MenuShowOnMouseOver").ValueOrDefault("true"), out isMenuShowOnMouseOver))
            {
                ApplicationSetting.IsMenuShowOnMouseOver = isMenuShowOnMouseOver;
            }
            TrayAction doubleClickAction;
            // Unlike the other fields, this attribute is read through Value directly. A name that
            // Enum.TryParse cannot map falls back to StartNewCapture.
            if (!Enum.TryParse<TrayAction>(appSttElement.Element("TrayIcon").Attribute("doubleClickAction").Value, out doubleClickAction))
            {
                doubleClickAction = TrayAction.StartNewCapture;
            }
            ApplicationSetting.DoubleClickAction = doubleClickAction;
        }

        /// <summary>
        /// PageSettingsの読み込み
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private static List<PageSetting> ReadPageSettings(XElement element)
        {
            // Returns null when the PageSettings element is absent. Throws when there is more than
            // one.
            var pgStgsElement = element.Elements(XML_ELE_PAGE_SETTINGS).SingleOrDefault();
            if (pgStgsElement == null)
            {
                return null;
            }

            var settings = new List<PageSetting>();
            foreach (var pageSettingElement in pgStgsElement.Elements(XML_ELE_PAGE_SETTING))
            {
                PageSetting prmSetting = new PageSetting();
                // The counter is never reset, so calling ReadDefine again gives new Ids that
                // continue from the last one. Ids are never written to the file.
                prmSetting.Id = _idNumbering++;
                // ページ読み込み設定
                prmSetting.AutoStart = pageSettingElement.Attribute("autoStart").ValueOrDefault("false").ToBool();
                prmSetting.ReloadOnResume = pageSettingElement.Attribute("reloadOnResume").ValueOrDefault("false").ToBool();
                // int.Parse throws FormatException on text such as "1.5" or "abc", and the
                // exception leaves ReadDefine unhandled.
                prmSetting.Zoom = int.Parse(pageSettingElement.Attribute("zoom").ValueOrDefault("100"));
                prmSetting.AutoReloadSpanSeconds = int.Parse(pageSettingElement.Attribute("reloadSpanSec").ValueOrDefault("0"));
                prmSetting.ScrollDelayMilliSec = int.Parse(pageSettingElement.Attribute("scrollDelayMilliSec").ValueOrDefault("0"));
                // Url is read through Value with no fallback, unlike the optional elements that
                // follow.
                prmSetting.Url = pageSettingElement.Element("Url").Value;
                prmSetting.JavaScriptFile = pageSettingElement.Element("JavaScriptFile").ValueOrDefault("");
                prmSetting.JavaScriptFunction = pageSettingElement.Element("JavaScriptFunction").ValueOrDefault("");
                prmSetting.Title = pageSettingElement.Element("DocumentTitle").ValueOrDefault("");
                // ページ表示設定
                prmSetting.WindowTopMost = pageSettingElement.Element("Window").Attribute("topMost").ValueOrDefault("false").ToBool();
                prmSetting.ScrollBarEnabled = pageSettingElement.Element("Window").Attribute("scrollBarEnabled").ValueOrDefault("false").ToBool();
                prmSetting.VisibleBorderLine = pageSettingElement.Element("Window").Attribute("visibleBorderLine").ValueOrDefault("true").ToBool();
                var windowElement = pageSettingElement.Element("Window");
                // Position and Size pass "100" as fallback text, and ScrollTo passes "0".
                prmSetting.WindowPosition =
                    new Point(
                        windowElement.Element("Position").Attribute("x").ValueOrDefault("100").ToInt(),
                        windowElement.Element("Position").Attribute("y").ValueOrDefault("100").ToInt());
                prmSetting.WindowSize =
                    new Size(
                        windowElement.Element("Size").Attribute("width").ValueOrDefault("100").ToInt(),
                        windowElement.Element("Size").Attribute("height").ValueOrDefault("100").ToInt());
                prmSetting.ScrollTo =
                    new Point(
                        windowElement.Element("ScrollTo").Attribute("x").ValueOrDefault("0").ToInt(),
                        windowElement.Element("ScrollTo").Attribute("y").ValueOrDefault("0").ToInt());

                settings.Add(prmSetting);
            }

            return settings;
        }

        /// <summary>
        /// Shared by ReadPageSettings and CreateNewPageSettingInstance, so Ids from both sources
        /// keep counting up from one sequence within a run.
        /// </summary>
        private static int _idNumbering = 0;

        /// <summary>
        /// Lock object used by CreateEmptySetting and Save. It is public, so code outside this
        /// class can take the same lock.
        /// </summary>
        public static object SyncRoot = new object();

        /// <summary>
        /// ページ設定を新規作成する。
        /// </summary>
        /// <returns></returns>
        public static PageSetting CreateNewPageSettingInstance()
        {
            // Both lists are created by ReadDefine, so it must have run first. The new entry
            // reaches the file only at the next Save, which writes PageSettingsForUpdate.
            var instance = new PageSetting();
            instance.Id = _idNumbering++;
            PageSettings.Add(instance);
            PageSettingsForUpdate.Add(instance.CreateCopy());
            return instance;
        }

        #region 設定をファイルへ書き込み
        /// <summary>
        /// 定義ファイルへ書き込み
        /// </summary>
        /// <param name="targetId">更新対象のID。nullなら全て</param>
        public static void Save(int? targetId = null, bool isRemove = false)
        {
            lock (SyncRoot)
            {
                // 定義ファイル存在確認
                var dir = Path.GetDirectoryName(_defineFile);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                else
                {
                    // Keeps a single backup of the file as it stood before this save. The old .bak
                    // is deleted first because File.Copy without overwrite throws when the target
                    // exists.
                    if (File.Exists(_defineFile))
                    {
                        string copyFile = _defineFile + ".bak";
                        File.Delete(copyFile);
                        File.Copy(_defineFile, copyFile);
                    }
                }

                // With a targetId, Single throws InvalidOperationException unless each list holds
                // exactly one entry with that Id.
                if (targetId != null)
                {
                    if (isRemove)
                    {
                        // Removing from both lists keeps them paired by Id.
                        PageSettingsForUpdate.Remove(PageSettingsForUpdate.Where(e => e.Id == targetId).Single());
                        PageSettings.Remove(PageSettings.Where(e => e.Id == targetId).Single());
                    }
                    else
                    {
                        // Calls CopyValue on the PageSettingsForUpdate entry, passing the
                        // PageSettings entry with the same Id.
                        var pgStgForUpdate = PageSettingsForUpdate.Where(e => e.Id == targetId).Single();
                        pgStgForUpdate.CopyValue(PageSettings.Where(e => e.Id == targetId).Single());
                    }
                }

                var doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"));

                #region xml作成
                var rootEle = new XElement(XML_ELE_ROOT);

                var appSettingEle = new XElement(XML_ELE_APP_SETTING);
                var nodeList = new List<XElement>();
                // The element order differs from CreateEmptySetting; this does no harm, because
                // reading looks elements up by name.
                nodeList.Add(new XElement("Language", ApplicationSetting.Language));
                nodeList.Add(new XElement("CheckLatestVersion", ApplicationSetting.IsCheckLatestVersion));
                nodeList.Add(new XElement("CaptureStartUrl", ApplicationSetting.CaptureStartUrl));
                nodeList.Add(new XElement("TrayIcon", new XAttribute("doubleClickAction", Enum.GetName(typeof(TrayAction), ApplicationSetting.DoubleClickAction))));
                nodeList.Add(new XElement("MenuShowOnMouseOver", ApplicationSetting.IsMenuShowOnMouseOver));
                appSettingEle.Add(nodeList.ToArray());

                var pageSettingsEle = new XElement(XML_ELE_PAGE_SETTINGS);

                // Entries are written in list order, without their Id.
                foreach (var pageSetting in PageSettingsForUpdate)
                {
                    // Bool attributes are written as lowercase "true"/"false", which ToBool reads
                    // back in ReadPageSettings.
                    var pageSettingEle = new XElement(XML_ELE_PAGE_SETTING,
                        new XAttribute("autoStart", pageSetting.AutoStart),
                        new XAttribute("reloadOnResume", pageSetting.ReloadOnResume),
                        new XAttribute("zoom", pageSetting.Zoom),
                        new XAttribute("reloadSpanSec", pageSetting.AutoReloadSpanSeconds),
                        new XAttribute("scrollDelayMilliSec", pageSetting.ScrollDelayMilliSec));

                    nodeList = new List<XElement>();
                    nodeList.Add(new XElement("Url", pageSetting.Url));
                    nodeList.Add(new XElement("JavaScriptFile", pageSetting.JavaScriptFile));
                    nodeList.Add(new XElement("JavaScriptFunction", pageSetting.JavaScriptFunction));
                    nodeList.Add(new XElement("DocumentTitle", pageSetting.Title));

                    // This nesting (Window attributes, then Position, Size and ScrollTo children)
                    // must match the paths ReadPageSettings reads.
                    var windowElement = new XElement("Window",
                        new XAttribute("topMost", pageSetting.WindowTopMost),
                        new XAttribute("scrollBarEnabled", pageSetting.ScrollBarEnabled),
                        new XAttribute("visibleBorderLine", pageSetting.VisibleBorderLine),
                        new XElement("Position",
                            new XAttribute("x", pageSetting.WindowPosition.X),
                            new XAttribute("y", pageSetting.WindowPosition.Y)),
                        new XElement("Size",
                            new XAttribute("width", pageSetting.WindowSize.Width),
                            new XAttribute("height", pageSetting.WindowSize.Height)),
                        new XElement("ScrollTo",
                            new XAttribute("x", pageSetting.ScrollTo.X),
                            new XAttribute("y", pageSetting.ScrollTo.Y)));
                    nodeList.Add(windowElement);

                    pageSettingEle.Add(nodeList.ToArray());

                    pageSettingsEle.Add(pageSettingEle);
                }

                rootEle.Add(appSettingEle);
                rootEle.Add(pageSettingsEle);

                doc.Add(rootEle);

                #endregion

                // Overwrites the whole file. Only the .bak copy keeps the previous contents.
                doc.Save(_defineFile);
            }
        }
        #endregion

    }
}
