/*
 * Win32 window message numbers for a system key press, a parent notification, and left and right
 * button presses.
 */
namespace PriveTor.App.WebPageClipper.Constants
{
    /// <summary>
    /// ウィンドウメッセージの定義 (Win32 の値そのまま)
    /// </summary>
    public static class Messages
    {
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_PARENTNOTIFY = 0x0210;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_RBUTTONDOWN = 0x0204;
    }
}
