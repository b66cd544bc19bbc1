/*
 * Declares a COM interface for a cryptographic service provider object, so managed code can call
 * it through runtime-callable wrappers. Callers can list providers and key containers, choose a
 * provider, and query or pick its hash and encryption algorithms by name or by index. All work
 * happens in the COM object. Each member only tells the runtime how to marshal arguments and which
 * dispatch id to use.
 */
namespace CHILKATMAILLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime bind to an existing COM interface by its
    /// identifier, and no managed class implements it. With no InterfaceType attribute the
    /// interface defaults to dual, so member declaration order fixes the vtable slots, and
    /// reordering members would send calls to the wrong native methods.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("D12FB216-99DA-4EB3-9CC0-C0F760B174A0")]
    public interface IChilkatCSP
    {
        /// <summary>
        /// Marshalling as Interface wraps the returned COM pointer so callers receive an
        /// ICkStringArray they can use directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICkStringArray GetServiceProviders();
        [DispId(2)]
        int NumHashAlgorithms { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        int NumEncryptAlgorithms { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The In-only BStr setter sends the managed string to COM as a BSTR, and nothing is copied
        /// back into the caller's variable.
        /// </summary>
        [DispId(4)]
        string ProviderName { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        string KeyContainerName { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The index goes straight to the COM object, and no range check happens on the managed
        /// side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetEncryptionAlgorithm([In] int index);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetEncryptionNumBits([In] int index);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        string GetHashAlgorithm([In] int index);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetHashNumBits([In] int index);
        [DispId(10)]
        string EncryptAlgorithm { [DispId(10)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(11)]
        string HashAlgorithm { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(12)]
        int EncryptNumBits { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        int HashNumBits { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(14)]
        int EncryptAlgorithmID { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(15)]
        int HashAlgorithmID { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The int result comes from the COM object unchanged, and this declaration gives it no
        /// meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        int HasEncryptAlgorithm([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int numBits);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        int SetEncryptAlgorithm([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int HasHashAlgorithm([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int numBits);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        int SetHashAlgorithm([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// DispId 20 equals 0x14, so the ids run without a gap from 1 to 0x1d, and each must match
        /// the type library.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        ICkStringArray GetKeyContainerNames();
        [DispId(0x15)]
        int ProviderType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; }
        /// <summary>
        /// These void methods give the caller no status from the call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void SetProviderMicrosoftBase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void SetProviderMicrosoftEnhanced();
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void SetProviderMicrosoftStrong();
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        void SetProviderMicrosoftRsaAes();
        /// <summary>
        /// Each read crosses into COM and turns the returned BSTR into a new managed string.
        /// </summary>
        [DispId(0x1a)]
        string ErrorLogHtml { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1b)]
        string ErrorLogXml { [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1c)]
        string ErrorLogText { [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        void ErrorLogClear();
    }
}
