// The four wrapper constructors of AccessNotifyEvent, on the pattern of its base AvStreamInformation,
// with its own struct Id (the NativeStructInfo attribute's).
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	public partial class AccessNotifyEvent
	{
		internal AccessNotifyEvent(IStructHolder holder) : base(holder, 0x7191AB24)
		{
		}

		unsafe internal AccessNotifyEvent(IStructHolder owner, void* pointer) : base(owner, pointer, 0x7191AB24)
		{
		}

		unsafe protected AccessNotifyEvent(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AccessNotifyEvent(IStructHolder holder, uint id) : base(holder, id)
		{
		}
	}
}
