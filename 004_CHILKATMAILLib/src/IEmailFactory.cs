/*
 * Declares a COM-imported dual interface with one factory method. It returns a ChilkatEmail,
 * marshaled back as an interface pointer, so callers get email objects from the component instead
 * of constructing them.
 */
#pragma warning disable 108

namespace CHILKATMAILLib {
	
	
	[System.Runtime.InteropServices.GuidAttribute("3F83014A-354D-48C5-9CEB-781FD761E8D5")]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IEmailFactory {
		
		[System.Runtime.InteropServices.DispId(1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ChilkatEmail NewEmail();
	}
}
