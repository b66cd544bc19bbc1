/*
 * Declares the managed view of a COM interface, so .NET code can call a native MIME component
 * through a runtime callable wrapper. None of the members has a managed body. The runtime forwards
 * each call to the native object, and every member carries a dispatch ID for late-bound callers.
 * Strings cross the boundary as BSTRs, binary bodies as VARIANTs, and certificates, sub-parts and
 * the CSP object as interface pointers. No member uses PreserveSig, so a failing HRESULT from the
 * component becomes a managed exception; int results are only the method's return value. Casting a
 * COM object to this interface runs QueryInterface with the GUID above, so changing that GUID
 * makes the cast fail.
 */
namespace CHILKATMAILLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    /// <summary>
    /// Wraps the IDL item 'CHILKATMAILLib.IChilkatMime'. 
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(4160)]
    [GuidAttribute("5ACAE4B8-62D9-4124-A58A-9B1258B77E99")]
    public interface IChilkatMime
    {
        /// <summary>
        /// Members must stay in the component's vtable order. With no InterfaceType attribute the
        /// interface is treated as dual, and early-bound calls go to slots by position, so
        /// reordering, removing or inserting members would call the wrong native method. This
        /// property has only a getter, so assigning it through this interface does not compile.
        /// </summary>
        [DispIdAttribute(1)]
        string Version
        {
            // An accessor repeats its property's dispatch ID, here 1, because COM tells get from
            // put by invocation kind, not by ID. Keep the IDs paired when editing. The returned
            // BSTR is turned into a managed string, and the marshaler frees the native copy.
            [DispIdAttribute(1)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// With a void return, the only sign of failure is an exception translated from the
        /// HRESULT. The argument is marshaled in only.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockComponent([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string unlockCode);
        
        /// <summary>
        /// Takes the message content itself as one BSTR, while LoadMimeFile below takes a path and
        /// also returns an int.
        /// </summary>
        [DispIdAttribute(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadMime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mimeMsg);
        
        /// <summary>
        /// The int is the native retval, separate from the hidden HRESULT. A failing call throws
        /// and never reaches this value.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadXmlFile([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Has no arguments, so it acts only on state this object already holds.
        /// </summary>
        [DispIdAttribute(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int UnwrapSecurity();
        
        /// <summary>
        /// The index goes in as a plain int. The returned interface pointer is wrapped for managed
        /// use and typed as IChilkatCert. If the index is out of range, a caller sees an exception
        /// only if the component returns a failing HRESULT.
        /// </summary>
        [DispIdAttribute(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IChilkatCert GetSignerCert([In()] int index);
        
        /// <summary>
        /// Marshals the same way as GetSignerCert: an int index in, and an interface pointer out,
        /// wrapped in a runtime callable wrapper.
        /// </summary>
        [DispIdAttribute(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IChilkatCert GetEncryptCert([In()] int index);
        
        /// <summary>
        /// A read-only int property with no MarshalAs, since an int needs no conversion across the
        /// boundary.
        /// </summary>
        [DispIdAttribute(9)]
        int NumParts
        {
            [DispIdAttribute(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The result has this same interface type, so every member here, GetPart included, can be
        /// called on the returned part.
        /// </summary>
        [DispIdAttribute(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IChilkatMime GetPart([In()] int index);
        
        /// <summary>
        /// The field name goes in as a BSTR and the value comes back as one. Any result the
        /// component returns when no field matches reaches the caller unchanged.
        /// </summary>
        [DispIdAttribute(11)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetHeaderField([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// Returns a serialized view of this object as one string, built by the component on each
        /// call.
        /// </summary>
        [DispIdAttribute(12)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetXml();
        
        /// <summary>
        /// Unlike LoadXmlFile, which takes a path and returns an int, this takes the XML text
        /// itself and returns nothing.
        /// </summary>
        [DispIdAttribute(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadXml([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xml);
        
        /// <summary>
        /// Counterpart of LoadMime: it returns the object's content as one string instead of
        /// accepting it.
        /// </summary>
        [DispIdAttribute(14)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetMime();
        
        /// <summary>
        /// Takes a path and returns nothing, so a failed write shows up only as an exception.
        /// </summary>
        [DispIdAttribute(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveXml([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [DispIdAttribute(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveMime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// The certificate must be a COM object behind IChilkatCert. A managed class passed here
        /// would reach the component through a COM callable wrapper instead.
        /// </summary>
        [DispIdAttribute(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddDetachedSignature([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCert cert);
        
        /// <summary>
        /// Takes the same certificate interface as AddDetachedSignature, passed in by pointer. Any
        /// change it makes is seen only through later reads of this object.
        /// </summary>
        [DispIdAttribute(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConvertToSigned([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCert cert);
        
        /// <summary>
        /// Gets only the certificate argument and returns nothing, so its effect is visible only
        /// through this object's later state or an exception.
        /// </summary>
        [DispIdAttribute(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Encrypt([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCert cert);
        
        /// <summary>
        /// Loads from a path and returns an int. LoadMime, by contrast, takes content and returns
        /// nothing, so callers must handle the two differently.
        /// </summary>
        [DispIdAttribute(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadMimeFile([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Both arguments are BSTRs in declared order, field name first and value second. Swapping
        /// them still compiles but sends the wrong strings.
        /// </summary>
        [DispIdAttribute(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHeaderField([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldName, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldValue);
        
        [DispIdAttribute(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBodyFromFile([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// The encoding name comes before the body text. Both are plain strings, so the encoding
        /// value is not checked on the managed side.
        /// </summary>
        [DispIdAttribute(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBodyFromEncoded([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string encoding, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bodyText);
        
        [DispIdAttribute(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBodyFromPlainText([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bodyText);
        
        [DispIdAttribute(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBodyFromXml([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bodyText);
        
        [DispIdAttribute(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBodyFromHtml([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bodyText);
        
        /// <summary>
        /// A read-write property. Its getter and setter both use dispatch ID 27, and assigned
        /// values are marshaled in as BSTRs.
        /// </summary>
        [DispIdAttribute(27)]
        string contentType
        {
            [DispIdAttribute(27)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In] applies to the setter's implicit value argument, so the callee's changes
            // are not copied back.
            [DispIdAttribute(27)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshals like contentType. Its name matches a parameter of SetBodyFromEncoded, but the
        /// two are unrelated at the interop level.
        /// </summary>
        [DispIdAttribute(28)]
        string encoding
        {
            [DispIdAttribute(28)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(28)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A read-write string property with both accessors on dispatch ID 29.
        /// </summary>
        [DispIdAttribute(29)]
        string Disposition
        {
            [DispIdAttribute(29)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(29)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A read-write string property on dispatch ID 29's pattern, using ID 30 for both
        /// accessors.
        /// </summary>
        [DispIdAttribute(30)]
        string charset
        {
            [DispIdAttribute(30)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(30)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors use dispatch ID 31. The setter takes one BSTR and returns nothing.
        /// </summary>
        [DispIdAttribute(31)]
        string filename
        {
            [DispIdAttribute(31)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(31)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors use dispatch ID 32. Its managed name plays no part in early-bound calls,
        /// which go by vtable slot.
        /// </summary>
        [DispIdAttribute(32)]
        string name
        {
            [DispIdAttribute(32)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(32)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns the body as a managed string, while GetBodyEncoded below returns it as a second,
        /// separate string.
        /// </summary>
        [DispIdAttribute(33)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetBodyDecoded();
        
        [DispIdAttribute(34)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetBodyEncoded();
        
        /// <summary>
        /// UnmanagedType.Struct maps the return to a VARIANT, so the managed type of the result
        /// depends on what the variant holds. A byte SAFEARRAY, for example, arrives as a byte[].
        /// </summary>
        [DispIdAttribute(35)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetBodyBinary();
        
        /// <summary>
        /// Like every Is method here, it returns int rather than bool. The interop layer does no
        /// conversion, so callers test the number themselves.
        /// </summary>
        [DispIdAttribute(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsMultipart();
        
        [DispIdAttribute(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsPlainText();
        
        [DispIdAttribute(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsHtml();
        
        [DispIdAttribute(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsXml();
        
        /// <summary>
        /// Returns a plain int, like the other Is methods. It reads state already present in this
        /// object, since it takes no input.
        /// </summary>
        [DispIdAttribute(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsSigned();
        
        [DispIdAttribute(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsEncrypted();
        
        [DispIdAttribute(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsMultipartMixed();
        
        [DispIdAttribute(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsMultipartAlternative();
        
        [DispIdAttribute(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsMultipartRelated();
        
        [DispIdAttribute(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsAttachment();
        
        [DispIdAttribute(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsText();
        
        [DispIdAttribute(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsApplicationData();
        
        [DispIdAttribute(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsImage();
        
        [DispIdAttribute(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsAudio();
        
        [DispIdAttribute(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsVideo();
        
        /// <summary>
        /// Writes to the given path and reports failure only through an exception.
        /// </summary>
        [DispIdAttribute(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveBody([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so it changes only this object's own state.
        /// </summary>
        [DispIdAttribute(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NewMultipartMixed();
        
        [DispIdAttribute(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NewMultipartRelated();
        
        [DispIdAttribute(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NewMultipartAlternative();
        
        /// <summary>
        /// Passes the other object as an interface pointer. A managed caller hands in the COM
        /// object behind its wrapper, and the component decides whether to keep a reference.
        /// </summary>
        [DispIdAttribute(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AppendPart([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatMime iMime);
        
        /// <summary>
        /// Unlike AppendPart, it takes a path string rather than an object.
        /// </summary>
        [DispIdAttribute(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AppendPartFromFile([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [DispIdAttribute(57)]
        string Protocol
        {
            [DispIdAttribute(57)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(57)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(58)]
        string Micalg
        {
            [DispIdAttribute(58)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(58)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(59)]
        string Boundary
        {
            [DispIdAttribute(59)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(59)]
            [param: In()]
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An int read-write property, so neither accessor needs MarshalAs. Get and set share
        /// dispatch ID 60.
        /// </summary>
        [DispIdAttribute(60)]
        int UnwrapExtras
        {
            [DispIdAttribute(60)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(60)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A read-only count with a getter only.
        /// </summary>
        [DispIdAttribute(61)]
        int NumSignerCerts
        {
            [DispIdAttribute(61)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(62)]
        int NumEncryptCerts
        {
            [DispIdAttribute(62)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes a path and returns nothing, marshaled like SaveXml.
        /// </summary>
        [DispIdAttribute(63)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveXmlLog([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// The object is marshaled as a VARIANT. A byte[] argument becomes a byte SAFEARRAY inside
        /// it, and other managed types convert by the standard VARIANT rules.
        /// </summary>
        [DispIdAttribute(68)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBodyFromBinary([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object binaryData);
        
        /// <summary>
        /// Takes another COM interface pointer, here IChilkatCSP, in the same way the certificate
        /// methods take IChilkatCert.
        /// </summary>
        [DispIdAttribute(69)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCSP([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCSP iCsp);
        
        /// <summary>
        /// Returns a string the component builds, with no arguments.
        /// </summary>
        [DispIdAttribute(70)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetEntireHead();
        
        [DispIdAttribute(71)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetEntireBody();
        
        /// <summary>
        /// The error log is exposed as three read-only string properties, which differ only in
        /// their dispatch IDs (72 to 74).
        /// </summary>
        [DispIdAttribute(72)]
        string ErrorLogHtml
        {
            [DispIdAttribute(72)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(73)]
        string ErrorLogXml
        {
            [DispIdAttribute(73)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(74)]
        string ErrorLogText
        {
            [DispIdAttribute(74)]
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The last vtable slot. New members must be declared after it so that existing slot
        /// positions stay unchanged.
        /// </summary>
        [DispIdAttribute(75)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ErrorLogClear();
    }
}
