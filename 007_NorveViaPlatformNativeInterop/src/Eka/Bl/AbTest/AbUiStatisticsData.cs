/*
 * Wraps a native record with struct id 3400335101 as a managed EkaStruct, exposing its business
 * identifier as a managed string and defining equality by that string. Each constructor either
 * binds to a holder alone or to a holder plus a native pointer it already holds.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
	[NativeStructInfoAttribute(Id=3400335101)]
	public class AbUiStatisticsData : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe bl.ab_test.AbUiStatisticsData* GetNativeAbUiStatisticsDataPointer()
		{
			return (bl.ab_test.AbUiStatisticsData*)GetNativeValue();
		}
		internal AbUiStatisticsData(IStructHolder holder)
			: base(holder, 3400335101u)
		{
		}
		
		internal unsafe AbUiStatisticsData(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3400335101u)
		{
		}
		
		/// <summary>
		/// The protected overloads take the id from the caller, so a derived type can bind with its
		/// own native id instead of 3400335101.
		/// </summary>
		protected unsafe AbUiStatisticsData(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected AbUiStatisticsData(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe string BusinessIdentifier
		{
			get
			{
				// new string copies the native characters, so the returned value is independent of
				// the native buffer once this getter returns.
				string result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
				// Keeps this wrapper reachable until the copy is done, so it cannot be collected
				// while the raw pointer from GetNativeValue() is still being read.
				GC.KeepAlive(this);
				return result;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			AbUiStatisticsData abUiStatisticsData = obj as AbUiStatisticsData;
			if (abUiStatisticsData == null)
			{
				return false;
			}
			// String == compares by value and ordinally, so identifiers differing only in letter
			// case are unequal.
			bool result = BusinessIdentifier == abUiStatisticsData.BusinessIdentifier;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
