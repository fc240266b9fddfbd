/*
 * Lets a caller ask whether KSN is available and whether two kinds of requests are filtered, and
 * subscribe to availability and statistics-data changes through the events object that Subscribe
 * returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn
	{
		[InterfaceAttribute(Id = 1068126202u)]
		public interface IKsnStatusEvent: IUnknownInterface, IDisposable
		{
			/// <summary>
			/// The availability flag arrives as a one-byte bool, matching the one-byte return
			/// value.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			bool KsnAvailable([MarshalAs(UnmanagedType.U1)] bool available);
			[return:MarshalAs(UnmanagedType.U1)]
			bool KsnStatDataChanged();
		}
		[InterfaceAttribute(Id = 1161915721u)]
		public interface IKsnStatusProvider: IUnknownInterface, IDisposable
		{
			ResultCode IsKsnAvailable();
			NorveVia.Platform.NativeInterop.Eka.Ksn.KsnStatusEvent Subscribe();
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsHipsRequestsFiltered();
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsUrlRequestsFiltered();
		}
	
		#pragma warning disable 169, 414
		/// <summary>
		/// Fixed 24-byte layout with one declared 8-byte field.
		/// </summary>
		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct KsnStatusEventStub
		{
			private long agkp;
		}

		#pragma warning restore 169, 414
	}
}
