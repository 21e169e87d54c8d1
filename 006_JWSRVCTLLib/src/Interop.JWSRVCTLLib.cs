using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JWSRVCTLLib
{
	/// <summary>
	/// Source interface names are null-separated and end with a double null, as ComSourceInterfaces
	/// expects. FLicensed means creation needs a valid runtime license for the component.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("JWSRVCTLLib._DJWSrvCtlEvents\0\0"), Guid("0EE06E2A-27E8-4698-8277-949968D2801D"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class JWSrvCtlClass : _DJWSrvCtl, JWSrvCtl, _DJWSrvCtlEvents_Event
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void StopServer();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool IsActive();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool AddMDBtoODCBDsn([MarshalAs(UnmanagedType.BStr)] string DSNName, [MarshalAs(UnmanagedType.BStr)] string MdbPath);
		/// <summary>
		/// SpecialName marks this as the getter of an indexed LogTableName property, so Pos is the
		/// index and callers may see it as a property.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		[DispId(9)]
		public virtual extern string get_LogTableName(short Pos);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool RemoveMDBFromODBCDsn([MarshalAs(UnmanagedType.BStr)] string DSNName);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern int StartServer([MarshalAs(UnmanagedType.BStr)] string JDDName, [MarshalAs(UnmanagedType.BStr)] string NETName);
		/// <summary>
		/// DispId -552 is the standard COM id for a control's about box, so containers can call it
		/// without knowing this type.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();
	}

	[Guid("29F3C840-78ED-4C0C-AE3F-E6121FDB6A67"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _DJWSrvCtl
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StopServer();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		bool IsActive();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool AddMDBtoODCBDsn([MarshalAs(UnmanagedType.BStr)] string DSNName, [MarshalAs(UnmanagedType.BStr)] string MdbPath);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string get_LogTableName(short Pos);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool RemoveMDBFromODBCDsn([MarshalAs(UnmanagedType.BStr)] string DSNName);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int StartServer([MarshalAs(UnmanagedType.BStr)] string JDDName, [MarshalAs(UnmanagedType.BStr)] string NETName);
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}

	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DJWSrvCtlEvents_SinkHelper : _DJWSrvCtlEvents
	{
		/// <summary>
		/// Holds the connection-point cookie returned when this sink is advised. The same value is
		/// needed to unadvise it.
		/// </summary>
		public int m_dwCookie;

		internal _DJWSrvCtlEvents_SinkHelper()
		{
			// Zero means the sink is not yet connected to the component's events.
			m_dwCookie = 0;
		}
	}
}
