namespace CHILKATMAILLib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    ///Interop wrapper for the Chilkat mail component.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("A4643A87-D1A0-4404-9BC5-2322BDD61637")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class ChilkatEmailClass : IChilkatEmail, ChilkatEmail {
        
        // Add an email recipient (To).
        [DispIdAttribute(5)]
        public virtual extern int AddTo([In()] [MarshalAs(UnmanagedType.BStr)] string friendlyName, [In()] [MarshalAs(UnmanagedType.BStr)] string emailAddress);
        
        // Add an email recipient (Cc).
        [DispIdAttribute(6)]
        public virtual extern int AddCC([In()] [MarshalAs(UnmanagedType.BStr)] string friendlyName, [In()] [MarshalAs(UnmanagedType.BStr)] string emailAddress);
        
        // Add an email recipient (Bcc).
        [DispIdAttribute(7)]
        public virtual extern int AddBcc([In()] [MarshalAs(UnmanagedType.BStr)] string friendlyName, [In()] [MarshalAs(UnmanagedType.BStr)] string emailAddress);
        
        // Clears the To recipient list.
        [DispIdAttribute(8)]
        public virtual extern void ClearTo();
        
        // Clears the Cc recipient list.
        [DispIdAttribute(9)]
        public virtual extern void ClearCC();
        
        // Clears the Bcc recipient list.
        [DispIdAttribute(10)]
        public virtual extern void ClearBcc();
        
        // Returns an email To: recipient.
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTo([In()] int index);
        
        // Returns an email Cc: recipient.
        [DispIdAttribute(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCC([In()] int index);
        
        // Returns an email Bcc: recipient.
        [DispIdAttribute(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBcc([In()] int index);
        
        // Returns the value of an email header field.
        [DispIdAttribute(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetHeaderField([In()] [MarshalAs(UnmanagedType.BStr)] string fieldName);
        
        // Adds multiple To recipients at once.
        [DispIdAttribute(20)]
        public virtual extern int AddMultipleTo([In()] [MarshalAs(UnmanagedType.BStr)] string commaSeparatedAddresses);
        
        // See AddMultipleTo
        [DispIdAttribute(21)]
        public virtual extern int AddMultipleCC([In()] [MarshalAs(UnmanagedType.BStr)] string commaSeparatedAddresses);
        
        // See AddMultipleTo
        [DispIdAttribute(22)]
        public virtual extern int AddMultipleBcc([In()] [MarshalAs(UnmanagedType.BStr)] string commaSeparatedAddresses);
        
        /// <summary>
        /// Returns a name as a string and takes no input. Like every member here, the DispId must
        /// match the component's type library; a wrong number routes the call to a different member
        /// at run time, with no compile-time error.
        /// </summary>
        [DispIdAttribute(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GenerateFilename();
        
        // Adds an attachment to the email.
        [DispIdAttribute(25)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AddFileAttachment([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Remove all attachments from the email.
        [DispIdAttribute(26)]
        public virtual extern void DropAttachments();
        
        // Returns the filename of the attachment.
        [DispIdAttribute(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttachmentFilename([In()] int index);
        
        // Sets the saved filename for an attachment to specified value.
        [DispIdAttribute(29)]
        public virtual extern int SetAttachmentFilename([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Deletes a single attachment.
        [DispIdAttribute(30)]
        public virtual extern int DropSingleAttachment([In()] int index);
        
        // Returns the binary contents of an attached file.
        [DispIdAttribute(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachmentData([In()] int index);
        
        // Saves the attachment to a directory.
        [DispIdAttribute(32)]
        public virtual extern int SaveAttachedFile([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string directory);
        
        // Saves all attachments to a directory.
        [DispIdAttribute(33)]
        public virtual extern int SaveAllAttachments([In()] [MarshalAs(UnmanagedType.BStr)] string directory);
        
        // Returns an email attachment as a string.
        [DispIdAttribute(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttachmentString([In()] int index);
        
        // Encodes bytes into Q-encoding using the given charset.
        [DispIdAttribute(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string QEncodeBytes([In()] [MarshalAs(UnmanagedType.Struct)] object mbBytes, [In()] [MarshalAs(UnmanagedType.BStr)] string charset);
        
        // Sets a replacement string for a pattern.
        [DispIdAttribute(39)]
        public virtual extern int SetReplacePattern([In()] [MarshalAs(UnmanagedType.BStr)] string pattern, [In()] [MarshalAs(UnmanagedType.BStr)] string replaceString);
        
        // Returns the replace pattern at the given index.
        [DispIdAttribute(41)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetReplacePattern([In()] int index);
        
        // Returns the replace string at the given index.
        [DispIdAttribute(42)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetReplaceString([In()] int index);
        
        // Returns the replace string for the given pattern.
        [DispIdAttribute(43)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetReplaceString2([In()] [MarshalAs(UnmanagedType.BStr)] string pattern);
        
        // Returns the "Content-ID" for the specified attachment.
        [DispIdAttribute(44)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttachmentContentID([In()] int index);
        
        /// <summary>
        /// Takes the same zero-based attachment index as GetAttachmentString (DispId 34) and
        /// returns its content as a string. Keep the two in step when changing how attachments are
        /// indexed.
        /// </summary>
        [DispIdAttribute(45)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttachmentStringCrLf([In()] int index);
        
        // Returns the entire email as an XML string.
        [DispIdAttribute(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXml();
        
        // Saves the email as XML.
        [DispIdAttribute(47)]
        public virtual extern void SaveXml([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Returns the email as MIME text.
        [DispIdAttribute(48)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMime();
        
        // Returns the number of header fields.
        [DispIdAttribute(49)]
        public virtual extern int NumHeaderFields();
        
        // See NumHeaderFields
        [DispIdAttribute(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetHeaderFieldName([In()] int index);
        
        // Return the plain-text body
        [DispIdAttribute(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPlainTextBody();
        
        // Return the HTML body
        [DispIdAttribute(52)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetHtmlBody();
        
        // Returns the content type of an alternative body part
        [DispIdAttribute(53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAlternativeContentType([In()] int index);
        
        // Returns the content of the alternative body part.
        [DispIdAttribute(54)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAlternativeBody([In()] int index);
        
        // Adds an alternative-body part, as plain-text.
        [DispIdAttribute(56)]
        public virtual extern void AddPlainTextAlternativeBody([In()] [MarshalAs(UnmanagedType.BStr)] string Body);
        
        // Adds an alternative-body part, as HTML.
        [DispIdAttribute(57)]
        public virtual extern void AddHtmlAlternativeBody([In()] [MarshalAs(UnmanagedType.BStr)] string Body);
        
        // Adds related content, and returns a "content-id".
        [DispIdAttribute(66)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AddRelatedContent([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Saves the related item to a directory.
        [DispIdAttribute(68)]
        public virtual extern int SaveRelatedItem([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string directory);
        
        // Sets the HTML body.
        [DispIdAttribute(69)]
        public virtual extern void SetHtmlBody([In()] [MarshalAs(UnmanagedType.BStr)] string html);
        
        // Adds a header field.
        [DispIdAttribute(71)]
        public virtual extern void AddHeaderField([In()] [MarshalAs(UnmanagedType.BStr)] string fieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string fieldValue);
        
        // Returns the "content-id" of the specified related element.
        [DispIdAttribute(74)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRelatedContentID([In()] int index);
        
        /// <summary>
        /// Counterpart of GetRelatedString (DispId 77), using the same related-item index. The
        /// index range is the one used by GetRelatedContentID and GetRelatedFilename.
        /// </summary>
        [DispIdAttribute(75)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRelatedStringCrLf([In()] int index);
        
        // Returns the associated filename used to define the related content.
        [DispIdAttribute(76)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRelatedFilename([In()] int index);
        
        // Returns the content for the related item referenced
        // by the "index".
        [DispIdAttribute(77)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRelatedString([In()] int index);
        
        // Returns the content of the related item as bytes.
        [DispIdAttribute(78)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRelatedData([In()] int index);
        
        /// <summary>
        /// Returns a plain int with no marshalling attribute, so the value comes back exactly as
        /// the component reports it.
        /// </summary>
        [DispIdAttribute(79)]
        public virtual extern int GetImpl();
        
        // Returns the Certificate object currently being used
        // to encrypt for recipient.
        [DispIdAttribute(80)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IChilkatCert GetEncryptCert();
        
        // Sets the certificate used to encrypt for the recipient.
        [DispIdAttribute(81)]
        public virtual extern void SetEncryptCert([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCert iCert);
        
        // Returns the certificate used to sign.
        [DispIdAttribute(82)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IChilkatCert GetSigningCert();
        
        // Sets the certificate used to sign.
        [DispIdAttribute(83)]
        public virtual extern void SetSigningCert([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCert iCert);
        
        /// <summary>
        /// Takes a file name rather than an attachment index, so it does not read any attachment
        /// position. The result is marshalled back as a BSTR string.
        /// </summary>
        [DispIdAttribute(84)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFileContent([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Clears the XML error log. 
        [DispIdAttribute(88)]
        public virtual extern void ErrorLogClear();
        
        // Creates a forward of the email.
        [DispIdAttribute(91)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChilkatEmail CreateForward();
        
        // Creates a reply of the email.
        [DispIdAttribute(92)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChilkatEmail CreateReply();
        
        // Adds a file attachment with a specified content-type.
        [DispIdAttribute(93)]
        public virtual extern void AddFileAttachment2([In()] [MarshalAs(UnmanagedType.BStr)] string filename, [In()] [MarshalAs(UnmanagedType.BStr)] string contentType);
        
        // Returns a copy of the email.
        [DispIdAttribute(94)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChilkatEmail Clone();
        
        /// <summary>
        /// The CSP object is passed as a COM interface pointer, so the caller must hand over an
        /// object that implements IChilkatCSP.
        /// </summary>
        [DispIdAttribute(95)]
        public virtual extern void SetCSP([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatCSP iCsp);
        
        // Zips all attachments into a zip.
        [DispIdAttribute(96)]
        public virtual extern void ZipAttachments([In()] [MarshalAs(UnmanagedType.BStr)] string zipFilename);
        
        // Unzips the attachments.
        [DispIdAttribute(97)]
        public virtual extern void UnzipAttachments();
        
        // AES encrypts the email with the given password.
        [DispIdAttribute(98)]
        public virtual extern void AesEncrypt([In()] [MarshalAs(UnmanagedType.BStr)] string password);
        
        // AES decrypts the email with the given password.
        [DispIdAttribute(99)]
        public virtual extern void AesDecrypt([In()] [MarshalAs(UnmanagedType.BStr)] string password);
        
        // Saves the email to an EML file.
        [DispIdAttribute(100)]
        public virtual extern void SaveEml([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Takes an input file name and returns a string. The input is a path, not MIME text,
        /// unlike SetFromMimeText.
        /// </summary>
        [DispIdAttribute(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateTempMht([In()] [MarshalAs(UnmanagedType.BStr)] string inFilename);
        
        // Returns the HTML body converted to the given charset.
        [DispIdAttribute(102)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMbHtmlBody([In()] [MarshalAs(UnmanagedType.BStr)] string convertToCharset);
        
        // Gets the underlying MIME object.
        [DispIdAttribute(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IChilkatMime GetMimeObject();
        
        // Sets from given MIME object.
        [DispIdAttribute(104)]
        public virtual extern void SetFromMimeObject([In()] [MarshalAs(UnmanagedType.Interface)] IChilkatMime iMime);
        
        // Sets from MIME text.
        [DispIdAttribute(105)]
        public virtual extern void SetFromMimeText([In()] [MarshalAs(UnmanagedType.BStr)] string mimeText);
        
        // Returns the Certificate object used to encrypt this message.
        [DispIdAttribute(106)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IChilkatCert GetEncryptedByCert();
        
        // Returns the Certificate object used to sign this message.
        [DispIdAttribute(107)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IChilkatCert GetSignedByCert();
        
        // Returns the plain-text body converted to the given charset.
        [DispIdAttribute(108)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMbPlainTextBody([In()] [MarshalAs(UnmanagedType.BStr)] string convertToCharset);
        
        // Adds related content from data.
        [DispIdAttribute(109)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AddRelatedData([In()] [MarshalAs(UnmanagedType.Struct)] object data, [In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Adds an attachment from data.
        [DispIdAttribute(110)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AddDataAttachment([In()] [MarshalAs(UnmanagedType.Struct)] object data, [In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Returns an attached message.
        [DispIdAttribute(112)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChilkatEmail GetAttachedMessage([In()] int index);
        
        /// <summary>
        /// Writes a log to the given file name. It sits next to ErrorLogClear (DispId 88), which
        /// clears the XML error log, so calling ErrorLogClear first affects what this saves.
        /// </summary>
        [DispIdAttribute(113)]
        public virtual extern void SaveXmlLog([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        // Plain-text or HTML body may be set with a character set parameter
        [DispIdAttribute(116)]
        public virtual extern void SetMbPlainTextBody([In()] [MarshalAs(UnmanagedType.BStr)] string charset, [In()] [MarshalAs(UnmanagedType.Struct)] object Body);
        
        // Plain-text or HTML body may be set with a character set parameter
        [DispIdAttribute(117)]
        public virtual extern void SetMbHtmlBody([In()] [MarshalAs(UnmanagedType.BStr)] string charset, [In()] [MarshalAs(UnmanagedType.Struct)] object Body);
        
        // Encodes a string to q-encoding
        [DispIdAttribute(118)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string QEncodeString([In()] [MarshalAs(UnmanagedType.BStr)] string str, [In()] [MarshalAs(UnmanagedType.BStr)] string charset);
        
        // Encodes a string into base64
        [DispIdAttribute(119)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string BEncodeString([In()] [MarshalAs(UnmanagedType.BStr)] string str, [In()] [MarshalAs(UnmanagedType.BStr)] string charset);
        
        // Encodes a binary string into base64
        [DispIdAttribute(120)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string BEncodeBytes([In()] [MarshalAs(UnmanagedType.Struct)] object mbBytes, [In()] [MarshalAs(UnmanagedType.BStr)] string charset);
        
        // Unlocks the component.
        [DispIdAttribute(121)]
        public virtual extern void UnlockComponent([In()] [MarshalAs(UnmanagedType.BStr)] string code);
        
        // Gets a header field as bytes.
        [DispIdAttribute(122)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMbHeaderField([In()] [MarshalAs(UnmanagedType.BStr)] string fieldName);
        
        // Encodes the headers with the given charset.
        [DispIdAttribute(123)]
        public virtual extern void EncodeHeader([In()] [MarshalAs(UnmanagedType.BStr)] string charset);
        
        // Removes any specified header field from the MIME email
        [DispIdAttribute(124)]
        public virtual extern void RemoveHeaderField([In()] [MarshalAs(UnmanagedType.BStr)] string fieldName);
        
        // Get size (number of bytes in the attachment)
        [DispIdAttribute(125)]
        public virtual extern int GetAttachmentSize([In()] int index);
        
        // Test for availability
        [DispIdAttribute(126)]
        public virtual extern int HasPlainTextBody();
        
        // Test for availability
        [DispIdAttribute(127)]
        public virtual extern int HasHtmlBody();
        
        // Is multipart/report
        [DispIdAttribute(128)]
        public virtual extern int IsMultipartReport();
        
        // Returns all possible "BASE_URL" entities found in the message.
        [DispIdAttribute(130)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICkStringArray GetBaseUrls();
        
        // Returns the content type for the attachment.
        [DispIdAttribute(131)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttachmentContentType([In()] int index);
        
        // Appends text to the body.
        [DispIdAttribute(132)]
        public virtual extern void AppendToBody([In()] [MarshalAs(UnmanagedType.BStr)] string str);
    }
}
