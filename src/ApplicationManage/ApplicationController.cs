/*
 * Wires process-wide error logging and runs startup. Initialize registers two unhandled-exception
 * handlers and creates the script folder, seeded with a sample script, when the folder is missing.
 * It then loads settings and either opens the capture window on a first run or registers a state
 * for each saved page. Both handlers format the whole exception chain with ParseExceptionMessage
 * and append it to a log file in the data directory through WriteErrorLog, which serializes
 * writers on one lock. The capture window lives in a single static field, so ShowCaptureForm
 * reuses it while it is alive.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;
using PriveTor.App.WebPageClipper.Properties;

namespace PriveTor.App.WebPageClipper.ApplicationManage
{
    public static class ApplicationController
    {
        #region プライベートメンバー定義

        /// <summary>
        /// ログファイル名
        /// </summary>
        const string LOG_FILE = "webpageclipper.log";

        /// <summary>
        /// アプリケーションの取込画面
        /// </summary>
        private static CaptureForm _capForm;

        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        private static object _syncRoot = new object();
        #endregion

        public static void Initialize()
        {
            //エラーハンドラの設定
            Application.ThreadException += Application_ThreadException;
            // Application.ThreadException reports exceptions raised on the Windows Forms UI
            // thread; this handler receives exceptions left unhandled on other threads.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            //スクリプト格納フォルダの作成
            try
            {
                if (!Directory.Exists(EnvInfoEntity.JavaScriptDirectory))
                {
                    Directory.CreateDirectory(EnvInfoEntity.JavaScriptDirectory);
                    // The sample script is written only when the folder itself had to be created,
                    // so deleting sample.js from an existing folder does not bring it back.
                    using (var sw = File.CreateText(Path.Combine(EnvInfoEntity.JavaScriptDirectory, "sample.js")))
                    {
                        sw.Write(Resources.samplejs);
                        sw.Flush();
                    }
                }
            }
            //JSフォルダ作成に失敗した時
            catch
            {
            }
            finally
            {
                //アプリケーションの動作情報設定
                var isFirstExecute = !SettingsController.ReadDefine(EnvInfoEntity.DataDirectory);
                //言語リソースの初期化
                TextResourceManager.Init(ApplicationSetting.Language);
                // Settings and language resources load in the finally block, so they run even when
                // creating the script folder fails. ReadDefine returning false counts as a first
                // run, which shows the capture window with the guide message instead of restoring
                // saved pages.
                if (isFirstExecute)
                {
                    ShowCaptureForm(ApplicationSetting.CaptureStartUrl, true);
                }
                else
                {
                    // Every saved page setting is registered, and its AutoStart flag decides
                    // whether it starts right away.
                    foreach (var p in SettingsController.PageSettings)
                        BrowserWindowManager.AddNewFormState(p, p.AutoStart);
                }
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is typed as object, so the cast throws for a non-Exception
                // payload; that and any logging failure are swallowed so the handler itself never
                // raises.
                var ex = (Exception)e.ExceptionObject;
                WriteErrorLog(ParseExceptionMessage(ex));
            }
            catch (Exception) { }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                WriteErrorLog(ParseExceptionMessage(e.Exception));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 取込ウィンドウを表示します
        /// </summary>
        /// <param name="startUrl">初期表示するURL</param>
        /// <param name="showGuideMessage">ガイドメッセージを表示するかどうか</param>
        public static void ShowCaptureForm(string startUrl, bool showGuideMessage = false)
        {
            // A new window is built only when none exists or the previous one was closed and
            // disposed; otherwise the existing instance is activated, so this method never opens a
            // second one.
            if (_capForm == null || _capForm.IsDisposed)
            {
                _capForm = new CaptureForm(startUrl, showGuideMessage);
                _capForm.TopMost = true;
                _capForm.Show();
                _capForm.BringToFront();
            }
            else
            {
                _capForm.Activate();
                _capForm.BringToFront();
            }
        }

        /// <summary>
        /// エラー情報のログを保存
        /// </summary>
        /// <param name="msg">保存情報</param>
        private static void WriteErrorLog(string msg)
        {
            lock (_syncRoot)
            {
                string file = Path.Combine(EnvInfoEntity.DataDirectory, LOG_FILE);
                if (!File.Exists(file))
                    File.Create(file).Close();

                // A log larger than 1 MiB (1,048,576 bytes) is deleted before appending, so the
                // new entry starts a fresh file rather than old lines being trimmed.
                var fi = new FileInfo(file);
                fi.Refresh();
                //1MBを超えるファイルは削除する
                if (fi.Length > (1024 * 1024))
                    File.Delete(file);

                // Each entry is a local timestamp to the millisecond followed by the message,
                // which itself spans several lines.
                File.AppendAllText(file,
                        "[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "] " + msg +
                        Environment.NewLine);
            }
        }

        /// <summary>
        /// 例外発生時のメッセージを保存用文字列に変換します
        /// </summary>
        /// <param name="ex">例外情報</param>
        /// <returns></returns>
        private static string ParseExceptionMessage(Exception ex)
        {
            StringBuilder result = new StringBuilder();
            result.Append("[").Append(ex.Message).Append("]").Append(Environment.NewLine);
            result.Append(ex.StackTrace).Append(Environment.NewLine);
            // Recursion appends each inner exception's message and stack trace after the outer
            // one, so the log reads from the outermost to the innermost cause.
            if (ex.InnerException != null)
                result.Append(ParseExceptionMessage(ex.InnerException));

            return result.ToString();
        }
    }
}
