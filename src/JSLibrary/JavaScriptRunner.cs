/*
 * Runs a page setting's script function in a loaded document: the file is read as UTF-8, added to
 * the body as a script element, and the function is then called by name with no arguments.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.Define;

namespace PriveTor.App.WebPageClipper.JSLibrary
{
    /// <summary>
    /// ページ設定で選択されたスクリプトを、読込済みのページで実行するクラス
    /// </summary>
    public static class JavaScriptRunner
    {
        /// <summary>
        /// JavaScriptFile の内容をページに追加し、JavaScriptFunction を呼び出す。
        /// ファイルか関数が未設定なら何もしない。
        /// </summary>
        /// <param name="document">読込済みのドキュメント</param>
        /// <param name="setting">ページ設定</param>
        /// <returns>関数の戻り値</returns>
        public static object Execute(HtmlDocument document, PageSetting setting)
        {
            // Both names are needed; if either is empty, null is returned before any file is read.
            if (string.IsNullOrEmpty(setting.JavaScriptFile) || string.IsNullOrEmpty(setting.JavaScriptFunction))
            {
                return null;
            }

            // スクリプト要素として追加してから、関数名で呼び出す
            var scriptElement = document.CreateElement("script");
            scriptElement.SetAttribute("text", File.ReadAllText(setting.JavaScriptFile, Encoding.UTF8));
            // The script must be part of the page before InvokeScript, or the function name is not
            // yet defined there.
            document.Body.AppendChild(scriptElement);

            return document.InvokeScript(setting.JavaScriptFunction);
        }
    }
}
