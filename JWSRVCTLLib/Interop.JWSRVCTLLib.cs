/*
 * Declares the managed view of a COM control so .NET code can create it and call its server,
 * log-table and ODBC data-source operations. JWSrvCtlClass is the creatable class. Its extern
 * members have no body, so the runtime routes each call to the control through the _DJWSrvCtl
 * dispinterface, matched by DispId. JWSrvCtl joins that dispinterface with the event interface,
 * and its CoClass attribute lets code write new JWSrvCtl() to get a JWSrvCtlClass.
 * _DJWSrvCtlEvents_SinkHelper implements the empty event dispinterface and holds a cookie field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JWSRVCTLLib
{
	/// <summary>
	/// The Guid is the class id used to create the control. ComSourceInterfaces names
	/// _DJWSrvCtlEvents as the interface it raises events through, and the double null ends that
	/// list. The flags mark the class as creatable, licensed and a control.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("JWSRVCTLLib._DJWSrvCtlEvents\0\0"), Guid("0EE06E2A-27E8-4698-8277-949968D2801D"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class JWSrvCtlClass : _DJWSrvCtl, JWSrvCtl, _DJWSrvCtlEvents_Event
	{
		/// <summary>
		/// DispId 1 must match the control's dispatch id for ExePath. BStr marshals the string as a
		/// COM BSTR in both directions.
		/// </summary>
		[DispId(1)]
		public virtual extern string ExePath
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Read and written as a 32-bit int through DispId 2.
		/// </summary>
		[DispId(2)]
		public virtual extern int LogTableCount
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Getter and setter of the indexed LogTableEnabled property; nm goes to the control as a
		/// VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		public virtual extern bool get_LogTableEnabled([MarshalAs(UnmanagedType.Struct)] object nm);
		/// <summary>
		/// The new value comes after the index argument, so callers pass nm first and the flag
		/// second.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		public virtual extern void set_LogTableEnabled([MarshalAs(UnmanagedType.Struct)] object nm, bool param0);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void StopServer();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool IsActive();
		/// <summary>
		/// Both names go to the control as BSTRs, and the bool result is whatever the control
		/// reports.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool AddMDBtoODCBDsn([MarshalAs(UnmanagedType.BStr)] string DSNName, [MarshalAs(UnmanagedType.BStr)] string MdbPath);
		/// <summary>
		/// Pos is a 16-bit short, so a position above 32767 cannot be passed even though
		/// LogTableCount is an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		[DispId(9)]
		public virtual extern string get_LogTableName(short Pos);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool RemoveMDBFromODBCDsn([MarshalAs(UnmanagedType.BStr)] string DSNName);
		/// <summary>
		/// Unlike the other operations here, which return bool or nothing, this one returns an int
		/// from the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern int StartServer([MarshalAs(UnmanagedType.BStr)] string JDDName, [MarshalAs(UnmanagedType.BStr)] string NETName);
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();
	}

	/// <summary>
	/// Dispatch-only interface: calls go through IDispatch by DispId, so each DispId here must
	/// agree with the matching member of JWSrvCtlClass. FHidden keeps it out of type browsers.
	/// </summary>
	[Guid("29F3C840-78ED-4C0C-AE3F-E6121FDB6A67"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _DJWSrvCtl
	{
		[DispId(1)]
		string ExePath
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(2)]
		int LogTableCount
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			set;
		}
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		bool get_LogTableEnabled([MarshalAs(UnmanagedType.Struct)] object nm);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		void set_LogTableEnabled([MarshalAs(UnmanagedType.Struct)] object nm, bool param0);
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

	/// <summary>
	/// The coclass interface: it carries the default interface and the event interface, and names
	/// JWSrvCtlClass as the class that creating it makes.
	/// </summary>
	[Guid("29F3C840-78ED-4C0C-AE3F-E6121FDB6A67"), CoClass(typeof(JWSrvCtlClass))]
	[ComImport]
	public interface JWSrvCtl : _DJWSrvCtl, _DJWSrvCtlEvents_Event
	{
	}

	/// <summary>
	/// The control's event dispinterface. It declares no events, so its sinks have nothing to
	/// forward.
	/// </summary>
	[Guid("D2724BB3-8F41-4657-B8DF-D59407D37C8B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _DJWSrvCtlEvents
	{
	}

	/// <summary>
	/// The managed event interface; ComEventInterface hands a subscription on the control to
	/// _DJWSrvCtlEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_DJWSrvCtlEvents), typeof(_DJWSrvCtlEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DJWSrvCtlEvents_Event
	{
	}

	/// <summary>
	/// Implements the empty event dispinterface, so an instance can serve as an event sink even
	/// though there are no event methods to call on it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DJWSrvCtlEvents_SinkHelper : _DJWSrvCtlEvents
	{
		/// <summary>
		/// Public cookie field, set to 0 by the constructor. Nothing in this class changes it
		/// afterwards.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Internal, so only code in this assembly can create a sink.
		/// </summary>
		internal _DJWSrvCtlEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
}
