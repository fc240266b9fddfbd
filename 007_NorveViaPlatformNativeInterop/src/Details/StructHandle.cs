/*
 * Wraps an IStructHolder; value() and op_Implicit() both return the native block pointer from
 * GetValue(), and holder() returns the stored holder.
 */
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	internal partial struct StructHandle
	{
		private IStructHolder m_value;

		public unsafe NativeLayouts.types.NativeBlock009* value()
		{
			return GetValue();
		}

		[SpecialName]
		public unsafe NativeLayouts.types.NativeBlock009* op_Implicit()
		{
			return GetValue();
		}

		public unsafe IStructHolder holder()
		{
			return m_value;
		}
	}
}
