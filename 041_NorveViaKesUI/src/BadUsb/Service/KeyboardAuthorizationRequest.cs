/*
 * Holds the manufacturer, description and id of one keyboard authorization request as read-only
 * values set once in the constructor.
 */
namespace NorveVia.Kes.UI.BadUsb.Service
{
    public sealed class KeyboardAuthorizationRequest
    {
        /// <summary>
        /// Arguments are stored unchecked, so manufacturer and description may be null.
        /// </summary>
        public KeyboardAuthorizationRequest(
            string manufacturer,
            string description,
            uint authorizationId)
        {
            Manufacturer = manufacturer;
            Description = description;
            AuthorizationId = authorizationId;
        }

        public string Manufacturer { get; }

        public string Description { get; }

        public uint AuthorizationId { get; }
    }
}
