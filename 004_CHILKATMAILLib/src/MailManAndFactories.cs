/*
 * Declares managed wrappers through which .NET code creates and calls a COM mail component and two
 * COM factory objects. No extern method here has a managed body. The runtime forwards each call
 * through the COM interface that the class implements. Strings cross as BSTRs, and email, bundle
 * and string-array objects cross as interface pointers wrapped in runtime callable wrappers. The
 * mail class also names an event source interface, so subscribing to its two progress events
 * connects a managed handler to the native object. Emails, bundles and string arrays returned by
 * some calls have the same types that other calls take, so results can be passed straight back in.
 */
namespace CHILKATMAILLib {
    /// <summary>
    /// With ComImport and this Guid, `new ChilkatMailManClass()` asks COM to create the object
    /// whose CLSID is that Guid, so construction throws a COMException if the component is not
    /// registered. ClassInterfaceType.None means no class interface is generated, so calls go
    /// through the listed interfaces. The ComSourceInterfaces string ends in two null characters
    /// because the attribute takes a null-separated list of source interface names.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("A46E5261-C356-4767-88CA-DFCED050D09E")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("CHILKATMAILLib._IChilkatMailManEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ChilkatMailManClass : IChilkatMailMan, ChilkatMailMan, _IChilkatMailManEvents_Event {
        
        #region Methods and constructors
        /// <summary>
        /// DispId 2 is the identifier that late-bound callers pass to IDispatch::Invoke, and it
        /// must match the type library or such calls reach a different member. The email goes
        /// across as an interface pointer, and the int result comes back unchanged from native
        /// code, so the component decides its meaning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendEmail([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        /// <summary>
        /// The whole bundle crosses as one interface pointer in a single COM call. A null bundle
        /// reaches the component as a null pointer, and what follows depends on native code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendBundle([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmailBundle bundle);

        /// <summary>
        /// The return attribute wraps the returned interface pointer as a ChilkatEmailBundle. A
        /// null pointer comes back as null, so callers should check before using the result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle CopyMail();

        /// <summary>
        /// Takes no arguments, so anything the call acts on must already be held by the native
        /// object. The result is wrapped like CopyMail's and may also be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle TransferMail();

        /// <summary>
        /// Takes no arguments, and the int comes straight from the component with no managed
        /// translation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int CheckMail();

        /// <summary>
        /// The marshaller converts the returned BSTR into a managed string and frees the native
        /// BSTR, so callers own only the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual string RenderToMime([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        /// <summary>
        /// An [In] BStr argument is copied into a freshly allocated BSTR for the call and freed
        /// afterwards, so the managed string is never changed by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendRendered([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mimeMessage);

        /// <summary>
        /// Returns nothing. A failing HRESULT from the component becomes a managed exception, and
        /// that is the only failure signal this signature carries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void UnlockComponent([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string code);
        
        /// <summary>
        /// All five arguments are strings, each copied into its own BSTR in order. Passing them in
        /// the wrong order still compiles, so positions must be checked by hand against the names.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int QuickSend([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string From, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string to, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Subject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Body, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string smtpServer);

        /// <summary>
        /// The file name crosses as a BSTR. The result is wrapped as a bundle, and a null pointer
        /// from native code arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle LoadMbx([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mbxFileName);

        /// <summary>
        /// Same shape as LoadMbx: one string in, one bundle wrapper or null out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle LoadOutlookFolder([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string folderPath);

        /// <summary>
        /// The parameter name is whatever the signature declares. Only its position and BStr
        /// marshalling affect the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle LoadXmlFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string folderPath);

        /// <summary>
        /// The whole XML text crosses in one BSTR, so its size is bounded only by what a BSTR and
        /// the component accept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle LoadXmlString([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmlString);

        /// <summary>
        /// Void, like UnlockComponent, so a failing HRESULT surfacing as an exception is the only
        /// failure report in the signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SendViaOutlook([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail iEmail);

        /// <summary>
        /// The int is passed by value. [In] on a value type changes nothing, because value
        /// arguments are never copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle GetAllHeaders([System.Runtime.InteropServices.In] int numBodyLines);

        /// <summary>
        /// Passes the email's interface pointer and returns nothing. A null argument arrives as a
        /// null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void DeleteEmail([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        /// <summary>
        /// Three ints are passed by position. Because they share a type, swapping fromIndex and
        /// toIndex compiles silently.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle GetHeaders([System.Runtime.InteropServices.In] int numBodyLines, [System.Runtime.InteropServices.In] int fromIndex, [System.Runtime.InteropServices.In] int toIndex);

        /// <summary>
        /// Takes one email wrapper and returns another. Whether both wrap the same native object is
        /// decided by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail GetFullEmail([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        /// <summary>
        /// Void, with the bundle passed as an interface pointer, matching the shape of DeleteEmail.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void DeleteBundle([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmailBundle bundle);

        /// <summary>
        /// The string array crosses as an interface pointer, so a wrapper returned by GetUidls can
        /// be passed here without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void DeleteMultiple([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICkStringArray uidlArray);

        /// <summary>
        /// One string in and an email wrapper out. A null native result becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail FetchEmail([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Uidl);

        /// <summary>
        /// Takes the same ICkStringArray type as DeleteMultiple and returns a bundle wrapper, which
        /// may be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle FetchMultiple([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICkStringArray uidlArray);

        /// <summary>
        /// This and the next three Verify methods take no arguments and return the component's int
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int VerifyPopConnection();

        /// <summary>
        /// Same shape as VerifyPopConnection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int VerifyPopLogin();

        /// <summary>
        /// Same shape as VerifyPopConnection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int VerifySmtpConnection();

        /// <summary>
        /// Same shape as VerifyPopConnection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int VerifySmtpLogin();
        
        /// <summary>
        /// Void and argument-free, so it can only act on state inside the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void ErrorLogClear();

        /// <summary>
        /// The whole MIME text crosses as one BSTR, and the returned interface pointer is wrapped
        /// as ChilkatEmail or null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail LoadMime([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mimeText);

        /// <summary>
        /// Returns a string-array wrapper of the exact type that DeleteMultiple, FetchMultiple,
        /// FetchMultipleHeaders and GetBadEmailAddresses take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ICkStringArray GetUidls();

        /// <summary>
        /// The file name is copied into a BSTR. Void, so failure shows only as an exception from a
        /// failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SaveXmlLog([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        /// <summary>
        /// Same shape as LoadMime, but the string is a file name rather than message text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail LoadEml([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string emlFilename);

        /// <summary>
        /// Unlike DeleteEmail and DeleteBundle, this delete returns an int, which comes straight
        /// from the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int DeleteByUidl([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Uidl);

        /// <summary>
        /// Void with a string-array argument, so any data the call produces can reach the caller
        /// only through that array object or through component state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void GetBadEmailAddresses([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICkStringArray uidlArray);

        /// <summary>
        /// No arguments and no result. It can only change state inside the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void ClearBadEmailAddresses();

        /// <summary>
        /// Argument order is the array first, then the int, unlike GetHeaders, where the int comes
        /// first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmailBundle FetchMultipleHeaders([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICkStringArray uidlArray, [System.Runtime.InteropServices.In] int numBodyLines);

        /// <summary>
        /// Same marshalling as SendEmail: one email interface pointer in, int out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendQ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        /// <summary>
        /// A string and an interface pointer are mixed in one call. The URL is copied into a BSTR,
        /// and the email is passed as its pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendCGI([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string url, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        /// <summary>
        /// One file name in; the returned interface pointer is wrapped as a single email or null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail LoadXmlEmail([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string emailFilename);

        /// <summary>
        /// Same shape as LoadXmlEmail, but it takes the XML text itself in one BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail LoadXmlEmailString([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmlString);

        /// <summary>
        /// Three strings are passed by position, each copied to its own BSTR. Mixing up the sender,
        /// recipients and message text still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendMime([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string From, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string recipients, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mimeMsg);
        
        /// <summary>
        /// Extends SendQ's signature with a directory string after the email.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendQ2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string queueDir);

        /// <summary>
        /// Same signature as SendEmail under a different DispId, so late-bound callers reach it
        /// only through DispId 79.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int SendEmail2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChilkatEmail email);

        #endregion

        #region Events
        /// <summary>
        /// The runtime joins these to the component's source interface through the event provider.
        /// </summary>
        public virtual extern event _IChilkatMailManEvents_SendPercentDoneEventHandler SendPercentDone;

        /// <summary>
        /// Handlers attach the same way as SendPercentDone's. The delegate type must match the
        /// source interface method's signature for the runtime to route callbacks.
        /// </summary>
        public virtual extern event _IChilkatMailManEvents_ReadPercentDoneEventHandler ReadPercentDone;
        #endregion
    }

    /// <summary>
    /// This Guid is the CLSID that `new EmailFactoryClass()` passes to COM, so creation fails with
    /// a COMException if it is not registered. No ComSourceInterfaces attribute is present, so the
    /// class exposes no events.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("74E8F596-7AC9-44F2-9542-038BE0195EBA")]
    public class EmailFactoryClass : IEmailFactory, EmailFactory {
        
        #region Methods and constructors
        /// <summary>
        /// DispId 1 must match the factory's type library entry. Each returned interface pointer is
        /// wrapped as ChilkatEmail, and null is returned as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ChilkatEmail NewEmail();

        #endregion
    }

    /// <summary>
    /// Being a ComImport interface, its Guid is the IID used in QueryInterface. FDual with
    /// FDispatchable means callers may use either the vtable or IDispatch. Member order sets vtable
    /// slots, so members must stay in type-library order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("7BA897B3-1B3F-4DDF-B0C7-E95575EDD1C5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IBundleFactory {
        
        #region Methods and constructors
        /// <summary>
        /// Occupies the first slot after the IDispatch methods and also answers DispId 1, so both
        /// calling routes reach it. A null result comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ChilkatEmailBundle NewBundle();

        #endregion
    }
}
