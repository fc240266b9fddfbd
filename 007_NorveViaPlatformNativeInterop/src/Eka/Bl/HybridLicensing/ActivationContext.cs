/*
 * Wraps a native record with struct id 3553647463 and gives it value equality over
 * StartupScenarioType, ActivationScenarioFlags and Scenario. Wrappers bind either to a holder or
 * to a holder plus a native pointer.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	[NativeStructInfoAttribute(Id=3553647463)]
	public partial class ActivationContext : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the same address as GetNativeValue(), typed as the native layout so interop code
		/// can reach its fields directly.
		/// </summary>
		internal unsafe bl.hybrid_licensing.ActivationContext* GetNativeActivationContextPointer()
		{
			return (bl.hybrid_licensing.ActivationContext*)GetNativeValue();
		}
		internal ActivationContext(IStructHolder holder)
			: base(holder, 3553647463u)
		{
		}
		
		internal unsafe ActivationContext(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3553647463u)
		{
		}
		
		protected unsafe ActivationContext(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected ActivationContext(IStructHolder holder, uint id)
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
			ActivationContext activationContext = obj as ActivationContext;
			if (activationContext == null)
			{
				return false;
			}
			bool result;
			// The || chain stops at the first differing member, so once StartupScenarioType
			// differs the result is false without reading the flags or Scenario.
			if (StartupScenarioType != activationContext.StartupScenarioType || ActivationScenarioFlags != activationContext.ActivationScenarioFlags || Scenario != activationContext.Scenario)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			// These calls hold both wrappers until every member read from native memory is
			// finished.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
