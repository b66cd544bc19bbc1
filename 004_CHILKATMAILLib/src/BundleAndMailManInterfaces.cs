/*
 * Declares two COM-imported interfaces through which managed code calls a native mail component,
 * one over a collection of email objects and one for sending, fetching, deleting and loading
 * messages. No method has a managed body: each is an InternalCall stub that the runtime routes
 * through the COM object the interface is cast from. Values cross the boundary only as BSTR
 * strings, 32-bit ints and interface pointers to ChilkatEmail, ChilkatEmailBundle and
 * ICkStringArray objects. Several mail-man methods return bundles that the bundle interface then
 * works on, and GetUidls on both interfaces returns the ICkStringArray type that DeleteMultiple,
 * FetchMultiple and FetchMultipleHeaders accept back.
 */
namespace CHILKATMAILLib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with this GUID makes the runtime query the native object for exactly this IID on a
    /// cast, so the GUID must not change. TypeLibType 4160 is FDispatchable (4096) plus FDual (64),
    /// so the interface can be reached both through its vtable and through IDispatch. With no
    /// InterfaceType attribute the interface is treated as dual, and each method's vtable slot
    /// follows declaration order. Reordering or inserting members therefore sends calls to the
    /// wrong native function, while the DispId values matter only for late-bound calls.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("51A0888C-0170-44DE-8C2C-835BA870D06F")]
    [TypeLibTypeAttribute(4160)]
    public interface IChilkatEmailBundle {
        
        /// <summary>
        /// PreserveSig is not set, so the native method is treated as returning an HRESULT with
        /// this int as its out-retval. A failing HRESULT is raised as a COMException rather than
        /// returned. The email object is marshalled as an interface pointer.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddEmail([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        /// <summary>
        /// The index is passed as a plain 32-bit int. The returned interface pointer is wrapped in
        /// a runtime-callable wrapper, and a null native pointer comes back as null, so callers
        /// should check the result before using it.
        /// </summary>
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail GetEmail([InAttribute()] int index);
        
        /// <summary>
        /// Unlike GetEmail, this takes the email object itself rather than an index, so the caller
        /// must hold an interface reference to the item being removed.
        /// </summary>
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveEmail([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        /// <summary>
        /// The BSTR result is copied into a managed string, and the native BSTR is freed by the
        /// marshaller.
        /// </summary>
        [DispIdAttribute(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXml();
        
        /// <summary>
        /// Being void, this call can report failure only through a failing HRESULT, which surfaces
        /// as an exception. The filename is sent as a BSTR.
        /// </summary>
        [DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveXml([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Returns an ICkStringArray, the same interface type that the mail-man's multi-message
        /// fetch and delete methods take as input.
        /// </summary>
        [DispIdAttribute(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICkStringArray GetUidls();
        
        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ErrorLogClear();
        
        /// <summary>
        /// The code string is marshalled as a BSTR, and nothing is returned, so only a failing
        /// HRESULT signals a problem.
        /// </summary>
        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockComponent([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string code);
        
        /// <summary>
        /// The ascending flag is a 32-bit int rather than a bool, so callers pass a number, and no
        /// bool-to-VARIANT_BOOL conversion takes place. The other three sort methods below share
        /// this shape.
        /// </summary>
        [DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SortBySubject([InAttribute()] int ascending);
        
        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SortBySender([InAttribute()] int ascending);
        
        [DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SortByDate([InAttribute()] int ascending);
        
        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SortByRecipient([InAttribute()] int ascending);
    }
    
    /// <summary>
    /// Uses the same dual, dispatchable attributes as the bundle interface but its own IID, so the
    /// two can be obtained separately from a COM object. Declaration order again fixes the vtable
    /// layout.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("CCB7FB40-F4EC-4678-9202-52798DA78ABA")]
    [TypeLibTypeAttribute(4160)]
    public interface IChilkatMailMan {
        
        /// <summary>
        /// The int result is the native out-retval; an HRESULT failure becomes an exception before
        /// any value is returned.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendEmail([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        /// <summary>
        /// Takes a whole ChilkatEmailBundle marshalled as an interface pointer, so a bundle
        /// returned by this interface's own loading methods can be passed straight back in.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendBundle([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmailBundle bundle);
        
        /// <summary>
        /// Neither this method nor TransferMail takes an argument; each hands back a bundle as a
        /// new wrapper, or null if the native side returns a null pointer.
        /// </summary>
        [DispIdAttribute(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle CopyMail();
        
        [DispIdAttribute(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle TransferMail();
        
        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CheckMail();
        
        /// <summary>
        /// The string returned here has the same BSTR form that SendRendered accepts, so the two
        /// calls can be chained through a managed string.
        /// </summary>
        [DispIdAttribute(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string RenderToMime([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendRendered([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string mimeMessage);
        
        [DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockComponent([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string code);
        
        /// <summary>
        /// All five parameters are BSTR strings matched by position (From, to, Subject, Body,
        /// smtpServer), so swapping two arguments still compiles and the mistake only shows up at
        /// run time.
        /// </summary>
        [DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int QuickSend([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string From, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string to, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Subject, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Body, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string smtpServer);
        
        /// <summary>
        /// Like LoadOutlookFolder, LoadXmlFile and LoadXmlString, this takes a single BSTR and
        /// returns a bundle interface, or null if the native side returns no object.
        /// </summary>
        [DispIdAttribute(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle LoadMbx([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string mbxFileName);
        
        [DispIdAttribute(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle LoadOutlookFolder([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string folderPath);
        
        /// <summary>
        /// The parameter is named folderPath but is passed as a plain BSTR, like the filename
        /// arguments of the other loaders.
        /// </summary>
        [DispIdAttribute(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle LoadXmlFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string folderPath);
        
        [DispIdAttribute(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle LoadXmlString([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string xmlString);
        
        [DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SendViaOutlook([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail iEmail);
        
        /// <summary>
        /// numBodyLines is a raw 32-bit int passed unchanged to the native method. GetHeaders takes
        /// the same argument plus a fromIndex to toIndex range.
        /// </summary>
        [DispIdAttribute(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle GetAllHeaders([InAttribute()] int numBodyLines);
        
        [DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteEmail([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        [DispIdAttribute(38)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle GetHeaders([InAttribute()] int numBodyLines, [InAttribute()] int fromIndex, [InAttribute()] int toIndex);
        
        /// <summary>
        /// Takes an email and returns an email; the result is a separate wrapper around whatever
        /// interface pointer the native side returns, not the argument object.
        /// </summary>
        [DispIdAttribute(39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail GetFullEmail([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        [DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteBundle([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmailBundle bundle);
        
        /// <summary>
        /// Takes a string-array interface, such as the one returned by GetUidls, rather than a
        /// managed array.
        /// </summary>
        [DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteMultiple([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ICkStringArray uidlArray);
        
        [DispIdAttribute(42)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail FetchEmail([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Uidl);
        
        [DispIdAttribute(43)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle FetchMultiple([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ICkStringArray uidlArray);
        
        /// <summary>
        /// The four Verify methods take no arguments and return an int out-retval; failures
        /// reported through the HRESULT surface as exceptions instead.
        /// </summary>
        [DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VerifyPopConnection();
        
        [DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VerifyPopLogin();
        
        [DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VerifySmtpConnection();
        
        [DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VerifySmtpLogin();
        
        [DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ErrorLogClear();
        
        /// <summary>
        /// Returns an email interface built from a MIME string. LoadEml, LoadXmlEmail and
        /// LoadXmlEmailString share this string-in, email-out shape.
        /// </summary>
        [DispIdAttribute(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail LoadMime([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string mimeText);
        
        [DispIdAttribute(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICkStringArray GetUidls();
        
        [DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveXmlLog([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        [DispIdAttribute(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail LoadEml([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string emlFilename);
        
        [DispIdAttribute(60)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DeleteByUidl([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Uidl);
        
        /// <summary>
        /// Declared void with an input interface parameter, so anything this method yields has to
        /// come back through the passed ICkStringArray object, not through a return value.
        /// </summary>
        [DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBadEmailAddresses([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ICkStringArray uidlArray);
        
        [DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearBadEmailAddresses();
        
        /// <summary>
        /// Combines a string array of identifiers with a body-line count and returns a single
        /// bundle.
        /// </summary>
        [DispIdAttribute(63)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle FetchMultipleHeaders([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ICkStringArray uidlArray, [InAttribute()] int numBodyLines);
        
        /// <summary>
        /// SendQ2 below takes the same email plus a queueDir string.
        /// </summary>
        [DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendQ([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        /// <summary>
        /// The url and the email are marshalled as a BSTR and an interface pointer respectively, in
        /// that positional order.
        /// </summary>
        [DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendCGI([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string url, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
        
        [DispIdAttribute(71)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail LoadXmlEmail([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string emailFilename);
        
        [DispIdAttribute(72)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmail LoadXmlEmailString([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string xmlString);
        
        /// <summary>
        /// The sender, recipients and MIME text are three BSTRs matched by position, so their order
        /// must match the native signature.
        /// </summary>
        [DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendMime([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string From, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string recipients, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string mimeMsg);
        
        [DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendQ2([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string queueDir);
        
        /// <summary>
        /// Has the same managed signature as SendEmail, but a different DispId and vtable slot, so
        /// the two reach separate native entry points.
        /// </summary>
        [DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendEmail2([InAttribute()] [MarshalAs(UnmanagedType.Interface)] ChilkatEmail email);
    }
}
