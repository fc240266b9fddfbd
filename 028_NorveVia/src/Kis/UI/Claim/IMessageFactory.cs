namespace NorveVia.Kis.UI.Claim;

using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>
/// Fabric providing createin instances of Message  - content of claim form.
/// </summary>
public interface IMessageFactory
{
    /// <summary>
    /// Creates instance of message.
    /// </summary>
    Message CreateMessage(ReportRecord report);

    /// <summary>
    /// Creates text for web-filtering block messages.
    /// </summary>
    /// <param name="record">report record.</param>
    /// <returns>message body.</returns>
    string CreateBlockMessageText(ReportRecord record);
}
