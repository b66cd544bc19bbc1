/*
 * Declares the .NET view of a COM email object, so managed code can call its methods through a
 * runtime callable wrapper. The runtime supplies every method body. Each call marshals managed
 * arguments to COM types: strings become BSTRs, object parameters become VARIANTs, and the
 * IChilkatCert, IChilkatCSP, IChilkatMime and ChilkatEmail values are passed as interface
 * pointers. Results come back the same way. All state lives inside the COM object behind the
 * wrapper, so calls that build a message and calls that read it act on the same instance. The
 * order of the members is binding: it must match the COM vtable slot order.
 */
namespace CHILKATMAILLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime this interface is defined by COM and not implemented in managed
    /// code, and the Guid is the IID it uses in QueryInterface. TypeLibType 4160 is the sum of
    /// TypeLibTypeFlags.FDual (64) and FDispatchable (4096). Callers may therefore bind early
    /// through the vtable or late through IDispatch. For the vtable binding, the declaration order
    /// below must not change: moving or inserting a member shifts every later slot and calls the
    /// wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E656B867-D82C-4462-A27D-EBE604EC3A48")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IChilkatEmail {
        
        /// <summary>
        /// DispId 5 is the member id IDispatch::Invoke receives when a late-bound caller names
        /// AddTo, so it must stay fixed. InternalCall marks the body as runtime-supplied, as on
        /// every member here. The method has no PreserveSig, so the int is the COM retval and not
        /// the HRESULT. A failing HRESULT is raised as a COMException before any value returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string friendlyName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string emailAddress);
        
        /// <summary>
        /// Same shape as AddTo, with the same two BSTR inputs and int retval, under DispId 6. Both
        /// strings are In-only, so nothing the component does to its copies flows back into the
        /// managed arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddCC([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string friendlyName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string emailAddress);
        
        /// <summary>
        /// The third of the matching add methods, under DispId 7. A null managed string is passed
        /// as a null BSTR, and the component decides how to treat it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddBcc([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string friendlyName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string emailAddress);
        
        /// <summary>
        /// Has no arguments and no retval. A failure is seen only as a COMException raised from the
        /// HRESULT, never as a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearTo();
        
        /// <summary>
        /// Parameterless void call under DispId 9. It has the same exception-only failure reporting
        /// as ClearTo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearCC();
        
        /// <summary>
        /// Completes the three clear calls, DispIdAttribute values 8 to 10, which sit in
        /// declaration order matching their vtable positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearBcc();
        
        /// <summary>
        /// The index is passed by value as a 32-bit int. The BSTR the component returns is copied
        /// into a managed string and then freed by the marshaler, so the caller owns no native
        /// memory afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTo([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Same index-in, BSTR-out pattern as GetTo, under DispId 15. A null BSTR from the
        /// component arrives as a null managed string, so callers should check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCC([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Third of the indexed getters. Member ids 14, 15 and 16 are consecutive here, while ids
        /// such as 11 to 13 are absent from this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetBcc([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Takes the field name as a BSTR and returns a BSTR. GetMbHeaderField takes the same kind
        /// of name but returns a VARIANT instead of a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetHeaderField([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldName);
        
        /// <summary>
        /// Takes one BSTR holding the whole list and returns an int retval. How the string is split
        /// is up to the component, not the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddMultipleTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string commaSeparatedAddresses);
        
        /// <summary>
        /// Same single-BSTR, int-retval shape as AddMultipleTo, under DispId 21.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddMultipleCC([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string commaSeparatedAddresses);
        
        /// <summary>
        /// Same shape again, under DispId 22. The three AddMultiple members occupy consecutive ids
        /// 20 to 22.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddMultipleBcc([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string commaSeparatedAddresses);
        
        /// <summary>
        /// Takes no input and returns a BSTR, which the marshaler turns into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GenerateFilename();
        
        /// <summary>
        /// Returns a BSTR rather than an int. A caller checking the result should test the string,
        /// for example against null, and catch COMException for HRESULT failures.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AddFileAttachment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// A void call with no arguments under DispId 26. It offers only exception-based failure
        /// reporting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DropAttachments();
        
        /// <summary>
        /// The int index goes in by value, and the returned BSTR becomes a managed string that the
        /// marshaler frees on the native side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAttachmentFilename([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Pairs an index with a BSTR. The int result is the COM retval, so a nonzero or zero value
        /// must be interpreted by the caller rather than thrown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetAttachmentFilename([System.Runtime.InteropServices.In()] int index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Takes only an index and returns an int retval. Because items are addressed by position,
        /// removing one may change which item a later index refers to; that depends on the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DropSingleAttachment([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// The return is marshaled as a VARIANT (UnmanagedType.Struct). The managed object holds
        /// whatever type the variant carried; for example, a SAFEARRAY becomes a managed array, so
        /// callers must cast to the expected type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAttachmentData([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// An index plus a directory BSTR, with an int retval. The path string is passed unchanged;
        /// no managed path normalisation happens.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAttachedFile([System.Runtime.InteropServices.In()] int index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string directory);
        
        /// <summary>
        /// Takes a directory as a BSTR and returns an int retval. Compared with SaveAttachedFile,
        /// it has no index parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAllAttachments([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string directory);
        
        /// <summary>
        /// Index in, BSTR out. GetAttachmentStringCrLf, under DispId 45, has the identical
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAttachmentString([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// mbBytes is marshaled as a VARIANT. A managed byte[] therefore travels as a VARIANT
        /// wrapping a SAFEARRAY of unsigned bytes, and the charset goes as a separate BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QEncodeBytes([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object mbBytes, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset);
        
        /// <summary>
        /// Two BSTR inputs with an int retval. GetReplacePattern and GetReplaceString read values
        /// back by index, and GetReplaceString2 reads them back by pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetReplacePattern([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pattern, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string replaceString);
        
        /// <summary>
        /// Indexed BSTR getter under DispId 41. Its index parameter presumably lines up with the
        /// one GetReplaceString takes, though only the component enforces that.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetReplacePattern([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Same index-in, BSTR-out signature as GetReplacePattern, under DispId 42.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetReplaceString([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Looks the value up by a BSTR pattern instead of an int index. This suffixed name is the
        /// only thing separating it from GetReplaceString in the managed interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetReplaceString2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pattern);
        
        /// <summary>
        /// Indexed BSTR getter. The index is an [In] int, so it is copied to the callee and never
        /// written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAttachmentContentID([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Same signature as GetAttachmentString, differing only in DispId 45 and its vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAttachmentStringCrLf([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Returns the whole result as one BSTR, which is copied into a managed string. Very large
        /// results are held fully in memory on both sides during the copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXml();
        
        /// <summary>
        /// Void with a filename BSTR. Failures show up only as a COMException raised from the
        /// HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveXml([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Parameterless and returns a BSTR. The marshaler copies the text into a managed string
        /// and frees the native one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMime();
        
        /// <summary>
        /// Returns a plain int retval under DispId 49. GetHeaderFieldName takes an int index, and
        /// NumHeaderFields can serve as the upper bound when iterating those calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NumHeaderFields();
        
        /// <summary>
        /// Index in, BSTR out, like the other positional getters in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetHeaderFieldName([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Parameterless BSTR getter. GetMbPlainTextBody, under DispId 108, returns a VARIANT
        /// instead and takes a target charset.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPlainTextBody();
        
        /// <summary>
        /// Parameterless BSTR getter. GetMbHtmlBody is its VARIANT-returning counterpart, taking a
        /// charset argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetHtmlBody();
        
        /// <summary>
        /// Index in, BSTR out under DispId 53. GetAlternativeBody, under DispId 54, takes the same
        /// kind of index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAlternativeContentType([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Same signature as GetAlternativeContentType. The two are separate vtable slots, so their
        /// relative order must be kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAlternativeBody([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// The parameter is named Body as declared. It is a single In BSTR with a void result, so
        /// errors surface only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddPlainTextAlternativeBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Body);
        
        /// <summary>
        /// Void call taking one BSTR, under DispId 57. Its shape is identical to
        /// AddPlainTextAlternativeBody.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddHtmlAlternativeBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Body);
        
        /// <summary>
        /// Takes a filename BSTR and returns a BSTR rather than a status int. AddRelatedData, under
        /// DispId 109, has the same return shape but takes a VARIANT of data in place of the file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AddRelatedContent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// An index plus a directory BSTR, returning an int retval. Its shape matches
        /// SaveAttachedFile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveRelatedItem([System.Runtime.InteropServices.In()] int index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string directory);
        
        /// <summary>
        /// Void with one html BSTR. SetMbHtmlBody, under DispId 117, instead takes a charset and a
        /// VARIANT body.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHtmlBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string html);
        
        /// <summary>
        /// Two BSTR inputs and no retval. RemoveHeaderField, under DispId 124, takes only the field
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddHeaderField([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldValue);
        
        /// <summary>
        /// Index in, BSTR out. It is one of five Related getters at DispIds 74 to 78 that share the
        /// int index parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetRelatedContentID([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Same indexed BSTR signature as GetAttachmentStringCrLf, applied to the Related items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetRelatedStringCrLf([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Indexed BSTR getter at DispId 76. The returned string is a managed copy, so editing it
        /// does not affect the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetRelatedFilename([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Indexed BSTR getter at DispId 77. It sits beside GetRelatedStringCrLf with the same
        /// parameter list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetRelatedString([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Returns a VARIANT like GetAttachmentData. The caller must inspect or cast the managed
        /// object to the type the variant held.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetRelatedData([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Takes no arguments and returns a raw int retval. No meaning is attached to it at the
        /// interface level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetImpl();
        
        /// <summary>
        /// Returns an interface pointer, which the runtime wraps in a runtime callable wrapper
        /// typed as IChilkatCert. A null pointer from the component arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IChilkatCert GetEncryptCert();
        
        /// <summary>
        /// The IChilkatCert argument is passed as a COM interface pointer. Passing null sends a
        /// null pointer; passing a managed object requires it to be exposable to COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEncryptCert([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IChilkatCert iCert);
        
        /// <summary>
        /// Returns an IChilkatCert wrapper, like GetEncryptCert, under DispId 82.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IChilkatCert GetSigningCert();
        
        /// <summary>
        /// Takes the same IChilkatCert type that GetSigningCert returns, passed as an interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSigningCert([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IChilkatCert iCert);
        
        /// <summary>
        /// Takes a filename BSTR and returns a BSTR. The returned text is fully copied into a
        /// managed string before the call completes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFileContent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Void call with no arguments. It reports problems only through exceptions from the
        /// HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ErrorLogClear();
        
        /// <summary>
        /// The return is declared as ChilkatEmail and marshaled as an interface pointer. The caller
        /// receives a wrapper for a separate COM object, on which these same members can be called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ChilkatEmail CreateForward();
        
        /// <summary>
        /// Same parameterless, interface-returning shape as CreateForward, under DispId 92.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ChilkatEmail CreateReply();
        
        /// <summary>
        /// Unlike AddFileAttachment, this takes an explicit content type and returns nothing. Any
        /// failure therefore arrives as a COMException and not as a string result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddFileAttachment2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string contentType);
        
        /// <summary>
        /// Returns a new ChilkatEmail wrapper. Each wrapper holds its own COM reference, released
        /// when the wrapper is collected or Marshal.ReleaseComObject is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ChilkatEmail Clone();
        
        /// <summary>
        /// The IChilkatCSP argument is passed as an interface pointer, under DispId 95. There is no
        /// matching getter in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCSP([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IChilkatCSP iCsp);
        
        /// <summary>
        /// Takes one BSTR filename and returns nothing. Its counterpart, UnzipAttachments, takes no
        /// arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZipAttachments([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string zipFilename);
        
        /// <summary>
        /// Parameterless void call at DispId 97.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnzipAttachments();
        
        /// <summary>
        /// The password goes as an In BSTR with no retval. Whether decryption later matches is only
        /// visible through AesDecrypt's HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AesEncrypt([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string password);
        
        /// <summary>
        /// Mirrors AesEncrypt: one BSTR in, void out. A failing HRESULT is the only error signal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AesDecrypt([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string password);
        
        /// <summary>
        /// Void with a filename BSTR. It shares its shape with SaveXml and SaveXmlLog.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveEml([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Takes an input filename BSTR and returns a BSTR, which the runtime copies into a managed
        /// string and frees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CreateTempMht([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inFilename);
        
        /// <summary>
        /// Returns a VARIANT instead of a string. The charset BSTR selects the conversion, and the
        /// caller casts the resulting managed object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetMbHtmlBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string convertToCharset);
        
        /// <summary>
        /// Returns an IChilkatMime interface pointer wrapped for managed use. SetFromMimeObject
        /// accepts the same type back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IChilkatMime GetMimeObject();
        
        /// <summary>
        /// Passes an IChilkatMime interface pointer. GetMimeObject returns the same type, so it can
        /// serve as a source.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFromMimeObject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IChilkatMime iMime);
        
        /// <summary>
        /// Takes the text as one BSTR and returns nothing. Errors arrive only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFromMimeText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mimeText);
        
        /// <summary>
        /// Returns an IChilkatCert wrapper, or null when the component returns a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IChilkatCert GetEncryptedByCert();
        
        /// <summary>
        /// Same IChilkatCert-returning shape as GetEncryptedByCert, under DispId 107.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IChilkatCert GetSignedByCert();
        
        /// <summary>
        /// The VARIANT-returning twin of GetPlainTextBody. The charset BSTR is passed in, and the
        /// result is a managed object that needs a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetMbPlainTextBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string convertToCharset);
        
        /// <summary>
        /// The data is marshaled as a VARIANT, so a byte[] travels as a SAFEARRAY, with the
        /// filename as a separate BSTR. The result is a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AddRelatedData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Same VARIANT-plus-filename input and BSTR output as AddRelatedData, under DispId 110.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AddDataAttachment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Index in, ChilkatEmail wrapper out. A null interface pointer from the component becomes
        /// null in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ChilkatEmail GetAttachedMessage([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Void with a filename BSTR, under DispId 113.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveXmlLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// The charset comes first and the body second, here as a VARIANT. Swapping the arguments
        /// would still compile only if both were strings, and they are not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMbPlainTextBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Body);
        
        /// <summary>
        /// Same charset-then-VARIANT order as SetMbPlainTextBody, under DispId 117.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMbHtmlBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Body);
        
        /// <summary>
        /// Two BSTR inputs, the text and a charset, with a BSTR result. QEncodeBytes, under DispId
        /// 35, takes a VARIANT of bytes instead of the string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QEncodeString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string str, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset);
        
        /// <summary>
        /// Same string-and-charset signature as QEncodeString, under DispId 119.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(119)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string BEncodeString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string str, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset);
        
        /// <summary>
        /// The byte-input twin of BEncodeString. mbBytes is marshaled as a VARIANT carrying a
        /// SAFEARRAY when given a byte[].
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string BEncodeBytes([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object mbBytes, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset);
        
        /// <summary>
        /// One BSTR in, void out. The only feedback is whether the HRESULT raises an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockComponent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string code);
        
        /// <summary>
        /// Returns a VARIANT rather than the BSTR that GetHeaderField returns for the same kind of
        /// field name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetMbHeaderField([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldName);
        
        /// <summary>
        /// Takes a charset BSTR and returns nothing, under DispId 123.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EncodeHeader([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string charset);
        
        /// <summary>
        /// Void with a field-name BSTR. It is paired with AddHeaderField by parameter type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(124)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveHeaderField([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fieldName);
        
        /// <summary>
        /// Index in, int retval out. The size comes back as a 32-bit signed int, so any value above
        /// Int32.MaxValue cannot be represented.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(125)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAttachmentSize([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Returns an int retval, not a bool. Callers must interpret it numerically; the interface
        /// does not convert it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int HasPlainTextBody();
        
        /// <summary>
        /// Same int-returning, parameterless shape as HasPlainTextBody, under DispId 127.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int HasHtmlBody();
        
        /// <summary>
        /// Parameterless int retval, under DispId 128. Like the Has members, it is not marshaled as
        /// a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int IsMultipartReport();
        
        /// <summary>
        /// Returns an ICkStringArray interface pointer wrapped for managed use, or null if the
        /// component returns none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(130)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ICkStringArray GetBaseUrls();
        
        /// <summary>
        /// Index in, BSTR out. GetAttachmentFilename and GetAttachmentSize take the same kind of
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(131)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAttachmentContentType([System.Runtime.InteropServices.In()] int index);
        
        /// <summary>
        /// Void call taking one BSTR, under DispId 132. As the last declaration it occupies the
        /// final vtable slot here, so new members must be added after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(132)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AppendToBody([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string str);
    }
}
