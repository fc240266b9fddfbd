using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.UiExecutor
{
	/// <summary>
	/// The base descriptor has no fields of its own here. Derived descriptors add their fields to
	/// the comparison.
	/// </summary>
	[NativeStructInfo(Id = 1575565987u)]
	public class BaseUIActionDescriptor : EkaStruct, IUnknownStruct
	{
		internal unsafe ui_executor.BaseUIActionDescriptor* NativePointer()
		{
			return (ui_executor.BaseUIActionDescriptor*)GetNativeValue();
		}

		internal BaseUIActionDescriptor(IStructHolder holder)
			: base(holder, 1575565987u)
		{
		}

		internal unsafe BaseUIActionDescriptor(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1575565987u)
		{
		}

		protected unsafe BaseUIActionDescriptor(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected BaseUIActionDescriptor(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Any BaseUIActionDescriptor, including a derived one, is equal to a base instance.
			// Comparing a base to a derived object is not symmetric, because the derived Equals
			// also requires the derived type.
			if (!(obj is BaseUIActionDescriptor))
			{
				return false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return true;
		}
	}

	[NativeStructInfo(Id = 209188926u)]
	public partial class NavigateActionDescriptor : BaseUIActionDescriptor, IUnknownStruct
	{
		/// <summary>
		/// new hides the base NativePointer. A caller holding a BaseUIActionDescriptor reference
		/// gets the base pointer type.
		/// </summary>
		internal new unsafe ui_executor.NavigateActionDescriptor* NativePointer()
		{
			return (ui_executor.NavigateActionDescriptor*)GetNativeValue();
		}

		public unsafe string NavigationTarget
		{
			get
			{
				// This reads a text buffer, not the char buffer used by the other string fields.
				// The buffer layout must match ReadNativeText.
				string result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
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
			NavigateActionDescriptor navigateActionDescriptor = obj as NavigateActionDescriptor;
			if (navigateActionDescriptor == null)
			{
				return false;
			}
			bool result;
			// base.Equals only checks the type here, so NavigationTarget alone decides equality
			// between two navigate descriptors.
			if (base.Equals(navigateActionDescriptor) && NavigationTarget == navigateActionDescriptor.NavigationTarget)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
