// Moved unchanged out of the left-out PlcChecker.cs (it stands there among records that wait on
// other missing types); IRegistrationStatisticsCollector takes it.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3912403088u)]
	public partial class RegistrationStatistics : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal RegistrationStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3912403088u) { }
		internal unsafe RegistrationStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3912403088u) { }
		protected unsafe RegistrationStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected RegistrationStatistics(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.kart.registration.RegistrationStatistics* NativePointer()
		{
			return (product.kart.registration.RegistrationStatistics*)GetNativeValue();
		}

		public unsafe int ErrorCode
		{
			get {
				// ErrorCode occupies the first four bytes of the native record. The setter writes
				// the same offset, so both must change together if the layout changes.
				var rVal = *(((Int32*)GetNativeValue())+0);
				global::System.GC.KeepAlive(this);
				return rVal;
			}
			set {
				*(((Int32*)GetNativeValue())+0) = value;
				global::System.GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationStatistics;
			if (rhs == null)
				return false;
			// The three field-id lists are compared in order. Two sets of the same ids listed
			// differently make the statistics unequal.
			var res = ErrorCode == rhs.ErrorCode
				&& ErrorMessage == rhs.ErrorMessage
				&& FilledFieldIds.SequenceEqual(rhs.FilledFieldIds)
				&& UnfilledFieldIds.SequenceEqual(rhs.UnfilledFieldIds)
				&& InvalidFieldIds.SequenceEqual(rhs.InvalidFieldIds);

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
}
