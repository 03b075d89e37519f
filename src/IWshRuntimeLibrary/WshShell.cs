using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// A local COM type declaration of the Windows Script Host shell object (WScript.Shell); only
    /// CreateShortcut is declared, and it is called through IDispatch by its DispId.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("41904400-BE18-11D3-A28B-00104BD35090")]
    public interface WshShell
    {
        [DispId(1002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut([In] [MarshalAs(UnmanagedType.BStr)] string PathLink);
    }
}
