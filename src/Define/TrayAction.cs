/*
 * The choices for what a double-click on the tray icon does.
 */
namespace PriveTor.App.WebPageClipper.Define
{
    public enum TrayAction
    {
        StartNewCapture, // 新しいキャプチャを始める
        AllToFront // 全部を最前面化
    }
}
