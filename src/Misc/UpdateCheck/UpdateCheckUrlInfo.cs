/*
 * Keeps two lists of update-check endpoints in static properties: usable URLs with optional
 * credentials, and URLs to skip. It persists both lists to an XML file in the data directory.
 * ReadFromFile loads the file into the properties, SetNew replaces them wholesale, and WriteToFile
 * rewrites the file from the current values. CreateValidUrlInfo turns ValidUrl elements into
 * structs and is shared with callers that parse the same element shape from another source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;

using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Extentions;

namespace PriveTor.App.WebPageClipper.Misc.UpdateCheck
{
    public static class UpdateCheckUrlInfo
    {
        #region [定数]
        /// <summary>
        /// 定義情報保存用ファイル名
        /// </summary>
        const string DEFINE_FILE = "wpcex.xml";

        /// <summary>
        /// 定義情報保存XMLName:ルート
        /// </summary>
        const string XML_ELE_ROOT = "wpcex";

        /// <summary>
        /// 定義情報保存XMLName:更新チェック定義情報
        /// </summary>
        const string XML_ELE_UPDATE_URL_INFO_SETTING = "UpdateUrlInfo";
        /// <summary>
        /// 定義情報保存XMLName:更新チェック定義情報-更新チェックURL(有効)
        /// </summary>
        const string XML_ELE_UPDATE_URL_INFO_VALIDURL_SETTING = "ValidUrl";
        /// <summary>
        /// 定義情報保存XMLName:更新チェック定義情報-更新チェックURL(無効)
        /// </summary>
        const string XML_ELE_UPDATE_URL_INFO_INVALIDURL_SETTING = "InvalidUrl";
        /// <summary>
        /// 更新チェックURL(有効)属性:ID
        /// </summary>
        const string XML_ATR_UPDATE_URL_INFO_VALIDURL_ID = "id";
        /// <summary>
        /// 更新チェックURL(有効)属性:パスワード
        /// </summary>
        const string XML_ATR_UPDATE_URL_INFO_VALIDURL_PWD = "pwd";
        #endregion

        /// <summary>
        /// Computed once, when the class is first used, from the data directory value at that
        /// moment.
        /// </summary>
        static string datafilePath = Path.Combine(EnvInfoEntity.DataDirectory ,DEFINE_FILE);

        /// <summary>
        /// One usable endpoint; id and pwd stay unset when the element carried no such attribute.
        /// </summary>
        public struct ValidUrl
        {
            public string url;
            public string id;
            public string pwd;
        }
        public static ValidUrl[] ValidUrls
        {
            get;
            private set;
        }
        public static string[] InvalidUrls
        {
            get;
            private set;
        }

        public static void ReadFromFile()
        {
            // A missing file sets both lists to null rather than to empty arrays, so consumers
            // must check for null.
            if (!File.Exists(datafilePath))
            {
                ValidUrls = null;
                InvalidUrls = null;
                return;
            }
            var root = XElement.Load(datafilePath);
            // Expected layout: the root holds one UpdateUrlInfo element with any number of
            // ValidUrl and InvalidUrl children, and an InvalidUrl's text is the URL itself.
            var setting = root.Element(XML_ELE_UPDATE_URL_INFO_SETTING);
            //valid urls
            ValidUrls = CreateValidUrlInfo(setting.Elements(XML_ELE_UPDATE_URL_INFO_VALIDURL_SETTING).ToArray());
            //invalid urls
            InvalidUrls = setting.Elements(XML_ELE_UPDATE_URL_INFO_INVALIDURL_SETTING)
                .Select(e => e.Value).ToArray();
        }
        public static void WriteToFile()
        {
            // The old file is deleted first, so when both lists are null or empty no file remains
            // and the next ReadFromFile yields null lists.
            if (File.Exists(datafilePath))
                File.Delete(datafilePath);
            if ((ValidUrls == null || ValidUrls.Length == 0) &&
                (InvalidUrls == null || InvalidUrls.Length == 0))
                return;

            var xdoc = new XDocument(new XDeclaration("1.0", "utf-8", "true"));
            var root = new XElement(XML_ELE_ROOT);

            var setting = new XElement(XML_ELE_UPDATE_URL_INFO_SETTING);
            List<XElement> urls = new List<XElement>();

            foreach (var u in UpdateCheckUrlInfo.ValidUrls)
            {
                var uElement = new XElement(XML_ELE_UPDATE_URL_INFO_VALIDURL_SETTING, u.url);
                // Credentials are written only as a pair; if either id or pwd is empty, neither
                // attribute is saved and the URL is later read back without credentials.
                if (!string.IsNullOrEmpty(u.id) &&
                    !string.IsNullOrEmpty(u.pwd))
                {
                    uElement.SetAttributeValue(XML_ATR_UPDATE_URL_INFO_VALIDURL_ID, u.id);
                    uElement.SetAttributeValue(XML_ATR_UPDATE_URL_INFO_VALIDURL_PWD, u.pwd);
                }
                urls.Add(uElement);
            }
            foreach (var u in InvalidUrls)
            {
                var iuElement = new XElement(XML_ELE_UPDATE_URL_INFO_INVALIDURL_SETTING, u);
                urls.Add(iuElement);
            }

            // Valid entries come before invalid ones inside the single UpdateUrlInfo element.
            setting.Add(urls.ToArray());
            root.Add(setting);

            xdoc.Add(root);

            string dirName = Path.GetDirectoryName(datafilePath);
            // The target directory is created if absent, because XDocument.Save does not create
            // folders.
            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            xdoc.Save(datafilePath);
        }

        public static void SetNew(ValidUrl[] validUrls, string[] invalidUrls)
        {
            // Only replaces the in-memory lists; nothing reaches the file until WriteToFile is
            // called.
            ValidUrls = validUrls;
            InvalidUrls = invalidUrls;
        }

        public static ValidUrl[] CreateValidUrlInfo(XElement[] elements)
        {
            var result = new List<ValidUrl>();
            // Each element maps to one struct in document order: the element text is the URL, and
            // the id and pwd attributes fill the credentials.
            foreach (var ux in elements)
            {
                ValidUrl info = new ValidUrl();
                info.url = ux.Value;
                info.id = ux.Attribute(XML_ATR_UPDATE_URL_INFO_VALIDURL_ID).ValueOrDefault();
                info.pwd = ux.Attribute(XML_ATR_UPDATE_URL_INFO_VALIDURL_PWD).ValueOrDefault();
                result.Add(info);
            }
            return result.ToArray();
        }
    }
}
