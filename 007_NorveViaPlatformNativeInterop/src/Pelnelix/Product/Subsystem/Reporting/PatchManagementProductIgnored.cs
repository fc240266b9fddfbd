/*
 * Wraps a native report record whose only field of its own is a nested MpmProductInformation at
 * offset 88. The getter returns a wrapper on this report's holder, and the setter copies data in
 * through Primitives.assign. Equals requires the base record and the product information to match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 2839459315U)]
	public class PatchManagementProductIgnored : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Typed pointer; the caller keeps this object alive while using it.
		/// </summary>
		internal unsafe product.subsystem.reporting.PatchManagementProductIgnored* v()
		{
			return (product.subsystem.reporting.PatchManagementProductIgnored*)this.m_holder.GetValue();
		}
		
		public unsafe MpmProductInformation ProductInformation
		{
			get
			{
				product.subsystem.reporting.PatchManagementProductIgnored* ptr = (product.subsystem.reporting.PatchManagementProductIgnored*)this.m_holder.GetValue();
				// The wrapper points 88 bytes into this report and shares its holder.
				MpmProductInformation result = new MpmProductInformation(this.m_holder, (byte*)ptr + 88);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				// Copies the three strings of value's product information over the ones at 88.
				// Both objects stay reachable until the copy completes.
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.MpmProductInformation*)((byte*)this.m_holder.GetValue() + 88), (product.subsystem.reporting.MpmProductInformation*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// null or a different type gives false.
			if (obj == null)
			{
				return false;
			}
			PatchManagementProductIgnored patchManagementProductIgnored = obj as PatchManagementProductIgnored;
			if (patchManagementProductIgnored == null)
			{
				return false;
			}
			bool result;
			// The product information compares by its own Equals, so vendor, product and version
			// must all match.
			if (base.Equals(patchManagementProductIgnored) && this.ProductInformation.Equals(patchManagementProductIgnored.ProductInformation))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
