/*
 * Local COM declarations, matched by Guid and TypeIdentifier, for calling ExecWB on the
 * IWebBrowser2 interface. Only the optical zoom command and the execution options it takes are
 * declared.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SHDocVw
{
	[TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDEXECOPT")]
	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0,
		OLECMDEXECOPT_PROMPTUSER = 1,
		OLECMDEXECOPT_DONTPROMPTUSER = 2,
		OLECMDEXECOPT_SHOWHELP = 3,
	}

	[TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDID")]
	public enum OLECMDID
	{
		OLECMDID_OPTICAL_ZOOM = 63,
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B")]
	public interface IWebBrowser
	{
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("0002DF05-0000-0000-C000-000000000046")]
	public interface IWebBrowserApp : IWebBrowser
	{
	}

	[ComImport]
	[TypeIdentifier] 
	[DefaultMember("Name")]
	[Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
	public interface IWebBrowser2 : IWebBrowserApp, IWebBrowser
	{
		/// <summary>
		/// This is called through IDispatch by DispId 502. Both variant arguments are passed by
		/// reference and are optional.
		/// </summary>
		[DispId(502)]
		void ExecWB([In] OLECMDID cmdID, [In] OLECMDEXECOPT cmdexecopt, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object pvaIn, [In, Optional, Out, MarshalAs(UnmanagedType.Struct)] ref object pvaOut);
	}

}
