using PriveTor.App.WebPageClipper.Extentions;

namespace PriveTor.App.WebPageClipper.Define
{
    /// <summary>
    /// アプリケーションに関する設定情報を提供するクラス
    /// </summary>
    public static class ApplicationSetting
    {
        /// <summary>
        /// アプリケーションの表示文字列を取得または設定する
        /// </summary>
        public static string Language { get; set; }

        /// <summary>
        /// 起動する際に最新バージョンのチェックをするかを取得または設定する
        /// </summary>
        public static bool IsCheckLatestVersion { get; set;}

        /// <summary>
        /// 新規ページ登録の際の初期値として使用するURLを取得または設定する
        /// </summary>
        public static string CaptureStartUrl { get; set; }

        /// <summary>
        /// トレイアイコンをダブルクリックした際に実行する動作を取得または設定する
        /// </summary>
        public static TrayAction DoubleClickAction { get; set;}

        /// <summary>
        /// メニュー表示条件(true=表示MAX設定でマウスオーバー位置で表示、false=常に全メニュー表示)を取得または設定する
        /// </summary>
        public static bool IsMenuShowOnMouseOver { get; set;}
    }
}
