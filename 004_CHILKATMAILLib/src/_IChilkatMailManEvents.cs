/*
 * Declares a dispatch-only interface for two progress notifications, each carrying an int
 * percentage, and two matching delegates. Because the interface is IDispatch-only, calls arrive by
 * DispId, so ids 1 and 2 decide which method receives each notification.
 */
#pragma warning disable 108

namespace CHILKATMAILLib {
	
	
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("042F2EF9-2FC7-4759-AC30-DE1BAC01F8F9")]
	public interface _IChilkatMailManEvents {
		
		[System.Runtime.InteropServices.DispId(1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SendPercentDone([System.Runtime.InteropServices.In] int pctDone);
		
		/// <summary>
		/// Uses DispId 2, the id that separates it from the send notification above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ReadPercentDone([System.Runtime.InteropServices.In] int pctDone);
	}
	
	
	/// <summary>
	/// Not COM visible, so this delegate is only used to hook the events up from .NET
	/// code.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IChilkatMailManEvents_SendPercentDoneEventHandler([System.Runtime.InteropServices.In] int pctDone);
	
	
	/// <summary>
	/// Matches ReadPercentDone's signature and, like the send delegate, is hidden from COM.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IChilkatMailManEvents_ReadPercentDoneEventHandler([System.Runtime.InteropServices.In] int pctDone);
}
