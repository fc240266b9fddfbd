// The UI state the notification providers hand to the product (KesUiStateProvider, the Kart and
// Ksde UiStateProviders make it with an object initializer): a new native record of the struct.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class NotificationUIState
    {
        /// <summary>
        /// A new native record, tagged with the NativeStructInfo id 0x32305961.
        /// </summary>
        public NotificationUIState()
        {
        }
    }
}
