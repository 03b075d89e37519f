using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// A local COM type declaration matched to the shell shortcut interface by its Guid; only the
    /// members used are declared, and they are called through IDispatch by their DispIds, which
    /// must match that interface.
    /// </summary>
    [ComImport]
    [DefaultMember("FullName")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
	public interface IWshShortcut
    {
        string TargetPath { [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1005)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2001)]
        void Save();
    }
}
