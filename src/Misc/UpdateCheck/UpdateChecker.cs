/*
 * Asks a list of remote endpoints for the latest version description and returns it only when it
 * is newer than the running version. GetNewVersionInfo first loads the stored endpoint lists, then
 * downloads the XML from the first endpoint that answers and parses version, date and comment.
 * Before comparing versions it replaces and saves the stored endpoint lists with the ValidUrl and
 * InvalidUrl entries carried in that response. Any failure along the way yields null, the same
 * result as no update.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;

using PriveTor.App.WebPageClipper.Define;
using System.Xml.Linq;
using System.Globalization;
using PriveTor.App.WebPageClipper.Extentions;

namespace PriveTor.App.WebPageClipper.Misc.UpdateCheck
{
    public class UpdateChecker
    {
        public VersionInfo GetNewVersionInfo()
        {

            try
            {
                UpdateCheckUrlInfo.ReadFromFile();

                //XMLダウンロード
                var xstr = GetVersionInfoXml();
                // Null here means no endpoint answered; an empty body is treated the same way.
                if (string.IsNullOrEmpty(xstr))
                    return null;

                XDocument xdoc = XDocument.Parse(xstr);
                XElement root = xdoc.Element("LatestVersionInfo");
                // A missing element or an unparsable date throws and ends in the catch below; the
                // date formats allow one- or two-digit months and days.
                var result = new VersionInfo()
                {
                    Version = root.Element("Version").Value.Trim(),
                    UpdateDate = DateTime.ParseExact(root.Element("UpdateDate").Value,
                        new string[] { "yyyy-MM-dd", "yyyy-M-d", "yyyy-MM-d", "yyyy-M-dd" }, null, DateTimeStyles.None),
                    Comment = root.Element("Comment").Value,
                };
                // The response can change where later checks go: its endpoint lists overwrite the
                // stored ones and are saved even when no update is reported.
                UpdateCheckUrlInfo.SetNew(UpdateCheckUrlInfo.CreateValidUrlInfo(root.Elements("ValidUrl").ToArray()),
                    root.Elements("InvalidUrl").Select(e => e.Value).ToArray());

                UpdateCheckUrlInfo.WriteToFile();

                // System.Version compares component by component, so 1.2.10 is newer than 1.2.9; a
                // malformed version string throws and returns null.
                if (new Version(Program.CURRENT_VERSION).CompareTo(new Version(result.Version)) < 0)
                    return result;
                else
                    return null;

            }
            catch
            {
                return null;
            }
        }

        private string GetVersionInfoXml()
        {
            // Two fixed endpoints come first, then the stored valid URLs in file order; the first
            // one to return a body wins.
            List<Tuple<string, NetworkCredential>> urlContainer = new List<Tuple<string, NetworkCredential>>();
            urlContainer.Add(
                new Tuple<string, NetworkCredential>(
                    @"https://updates.example/wpc/updateinfo/versioninfo.php",
                    new NetworkCredential("<update-check-user>", "<update-check-password>")));
            urlContainer.Add(
                new Tuple<string , NetworkCredential>(
                    @"https://downloads.example/webpageclipper/wpclatestversion.xml",
                    null));
            if (UpdateCheckUrlInfo.ValidUrls != null)
            {
                foreach (var u in UpdateCheckUrlInfo.ValidUrls)
                {
                    urlContainer.Add(new Tuple<string, NetworkCredential>(
                        u.url,
                        !string.IsNullOrEmpty(u.id) && !string.IsNullOrEmpty(u.pwd) ? new NetworkCredential(u.id, u.pwd) : null
                        ));
                }
            }

            string result = null;
            foreach (var a in urlContainer)
            {
                //URL無効登録のチェック
                if (UpdateCheckUrlInfo.InvalidUrls != null)
                {
                    // TrueForAll of "not equal" is false when any invalid entry matches the
                    // candidate, ignoring case, so that candidate is skipped; this applies to the
                    // fixed endpoints as well.
                    if (!Array.TrueForAll(UpdateCheckUrlInfo.InvalidUrls,
                        s => !s.Equals(a.Item1, StringComparison.OrdinalIgnoreCase)))
                        continue;
                }
                //URLにアクセスしてみる
                result = GetVersionInfoXml(a.Item1 ,a.Item2);
                if (result != null)
                    break;
            }
            return result;
        }
        /// <summary>
        /// Any download error is swallowed and reported as null so the caller moves on to the next
        /// candidate; a null credential sends the request without credentials.
        /// </summary>
        private string GetVersionInfoXml(string url ,NetworkCredential credential = null)
        {
            string result = null;
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Credentials = credential;
                    result = wc.DownloadString(url);
                }
            }
            catch { }

            return result;
        }

    }
}
