using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

// The UI state the balloon queue is asked with (IUiStateProvider.GetBalloonState; the Kes, Kart and Ksde
// providers fill GuiId and ActiveWindows): the id is the one the construct factory gives it; the layout is
// inferred and mirrors NotificationUIState's (GuiId at offset 0, ActiveWindows at offset 8).
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NativeStructInfo(Id = 693628349u)]
    public partial class BalloonUIState : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record, tagged with the NativeStructInfo id.
        /// </summary>
        public BalloonUIState()
        {
        }

        internal BalloonUIState(IStructHolder holder) : base(holder, 693628349u)
        {
        }

        internal unsafe BalloonUIState(IStructHolder owner, void* pointer) : base(owner, pointer, 693628349u)
        {
        }

        public unsafe ulong GuiId
        {
            get
            {
                var value = *(long*)((byte*)GetNativeValue() + 0);
                System.GC.KeepAlive(this);
                return (ulong)value;
            }
            set
            {
                *(long*)((byte*)GetNativeValue() + 0) = (long)value;
                System.GC.KeepAlive(this);
            }
        }

        public unsafe uint ActiveWindows
        {
            get
            {
                var value = *(int*)((byte*)GetNativeValue() + 8);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)GetNativeValue() + 8) = (int)value;
                System.GC.KeepAlive(this);
            }
        }
    }
}
