/*
 * Declares a managed binding to a COM dual interface for certificate data. It exposes read-only
 * properties for serial number, validity dates, subject and issuer name parts, usage values and
 * error logs. Its methods load a certificate from a file, base64 text or a binary VARIANT, return
 * the encoding, and clear or save logs. Nothing is implemented here: with ComImport, the runtime
 * forwards each call to the COM object, either through its vtable or through IDispatch by DispId.
 * Vtable slots follow declaration order, so members must keep this sequence to match the COM type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHILKATMAILLib
{
	/// <summary>
	/// The Guid is the interface ID the runtime asks for when a COM object is cast to this type, so
	/// changing it makes that cast fail.
	/// </summary>
	[ComImport]
	[Guid("D56C1AF1-3FDE-471C-9BC2-C52515F260C1")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IChilkatCert
	{
		// Version: string

		[DispId(1)]
		string Version
		{
			// The returned BSTR is converted into a managed string, and the marshaler releases the
			// native BSTR afterwards.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// ForSecureEmail: int

		[DispId(3)]
		int ForSecureEmail
		{
			// A plain int needs no MarshalAs, because it passes as a 32-bit value unchanged; the
			// same holds for the other usage getters below.
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// ForServerAuthentication: int

		[DispId(4)]
		int ForServerAuthentication
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// ForClientAuthentication: int

		[DispId(5)]
		int ForClientAuthentication
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// ForCodeSigning: int

		[DispId(6)]
		int ForCodeSigning
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// ForTimeStamping: int

		[DispId(7)]
		int ForTimeStamping
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// SerialNumber: string

		[DispId(8)]
		string SerialNumber
		{
			// The serial number arrives as text rather than as a number, so its length is not
			// bounded by any .NET integer type.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// ValidFrom: DATE

		[DispId(9)]
		DateTime ValidFrom
		{
			// The COM DATE value is converted to a DateTime by the interop marshaler.
			[DispId(9)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// ValidTo: DATE

		[DispId(10)]
		DateTime ValidTo
		{
			// The getter's DispId repeats the property's value; late-bound callers use this number
			// to reach the getter.
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// SubjectCN: string

		[DispId(11)]
		string SubjectCN
		{
			// Each Subject part is a separate dispatch member, so reading several parts costs one
			// COM call each.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// SubjectOU: string

		[DispId(12)]
		string SubjectOU
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// SubjectO: string

		[DispId(13)]
		string SubjectO
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}




		// SubjectL: string

		[DispId(14)]
		string SubjectL
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// SubjectS: string

		[DispId(15)]
		string SubjectS
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// SubjectC: string

		[DispId(16)]
		string SubjectC
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(16)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// SubjectE: string

		[DispId(17)]
		string SubjectE
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerCN: string

		[DispId(18)]
		string IssuerCN
		{
			// The Issuer getters mirror the Subject getters one for one, at DispIds 18 to 24
			// against 11 to 17.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(18)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerOU: string

		[DispId(19)]
		string IssuerOU
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(19)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerO: string

		[DispId(20)]
		string IssuerO
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(20)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerL: string

		[DispId(21)]
		string IssuerL
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(21)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerS: string

		[DispId(22)]
		string IssuerS
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(22)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerC: string

		[DispId(23)]
		string IssuerC
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}



		// IssuerE: string

		[DispId(24)]
		string IssuerE
		{
			// The methods that follow take BSTR inputs marked In, so their strings are marshaled
			// one way into the COM call only. LoadFromBinary instead passes its object as a
			// VARIANT.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}


		// GetEncoded: BSTR
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEncoded();


		// SetFromEncoded: void (BSTR encodedCert)
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFromEncoded([In][MarshalAs(UnmanagedType.BStr)] string encodedCert);


		// SaveXmlLog: void (BSTR filename)
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveXmlLog([In][MarshalAs(UnmanagedType.BStr)] string filename);


		// LoadFromFile: void (BSTR filename)
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string filename);



		// LoadFromBase64: void (BSTR encodedCert)
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadFromBase64([In][MarshalAs(UnmanagedType.BStr)] string encodedCert);




		// LoadFromBinary: void (VARIANT binaryBlob)
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadFromBinary([In][MarshalAs(UnmanagedType.Struct)] object binaryBlob);


		// SubjectDN: string

		[DispId(32)]
		string SubjectDN
		{
			// The full subject name is exposed as its own member, separately from the individual
			// parts above.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(32)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		// IssuerDN: string

		[DispId(33)]
		string IssuerDN
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(33)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		// ErrorLogHtml: string

		[DispId(34)]
		string ErrorLogHtml
		{
			// The three error-log getters return the same log in HTML, XML and text forms, and
			// ErrorLogClear comes right after them in slot order.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(34)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		// ErrorLogXml: string

		[DispId(35)]
		string ErrorLogXml
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(35)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		// ErrorLogText: string

		[DispId(36)]
		string ErrorLogText
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(36)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		// ErrorLogClear: void ()
		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ErrorLogClear();


		// IsExpired: int (void)
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int IsExpired();


		// Rfc822Name: string

		[DispId(39)]
		string Rfc822Name
		{
			// GetImpl, declared below with DispId 25, still takes the last vtable slot, because
			// position sets the slot while DispId affects only IDispatch calls.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(39)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}


		// GetImpl: int
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetImpl();
	}
}
