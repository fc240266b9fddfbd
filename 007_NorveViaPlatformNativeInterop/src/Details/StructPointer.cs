/*
 * Views the address GetValue() yields as a NativeRecord31 pointer, either through value() or
 * through an implicit conversion, and returns the stored IStructHolder from holder().
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ServiceModel.Web;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;


namespace NorveVia.Platform.NativeInterop.Details
{
	internal partial struct StructPointer
	{
		private IStructHolder m_value;

		public unsafe NativeLayouts.types.NativeRecord31* value()
		{
			return ((NativeRecord31*)(GetValue()));
		}

		/// <summary>
		/// Performs the same cast as value(), so a StructPointer can be passed wherever a
		/// NativeRecord31* is expected.
		/// </summary>
		unsafe public static implicit operator NativeLayouts.types.NativeRecord31*(NorveVia.Platform.NativeInterop.Details.StructPointer pointer)
		{
			return ((NativeRecord31*)(pointer.GetValue()));
		}

		public IStructHolder holder()
		{
			return m_value;
		}
	}
}
