/*
 * Sends a built claim message either by mail or to the security center, using the two services
 * passed to the constructor. The mail path builds a one-recipient list from the message receiver
 * and runs the mailer on a background task, returning the mailer's bool result. The
 * security-center path calls the publisher synchronously and returns its ResultCode. Both paths
 * reject a null message first and trace the attempt or its result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Claim.Services;

/// <summary>
///     sending claim
/// </summary>
public sealed class ClaimSender : IClaimSender
{
    #region Methods

    public Task<bool> SendClaimByMailAsync(Message message)
    {
        // Checked before the task starts, so a null message throws to the caller directly instead
        // of faulting the returned task.
        Guard.ArgumentIsNotNull(message, nameof(message));

        // Always one recipient, taken from message.Receiver; a claim attaches no files.
        var recipients = new List<Recipient>
        {
            new()
            {
                Address = message.Receiver,
            },
        };

        // Any exception from the mailer surfaces through the returned task rather than being
        // thrown at the call site.
        return Task.Factory.StartNew(
            () =>
            {
                Tracer.TraceInformation($"Complain by email to {message.Receiver}, subject: {message.Subject}");

                var result = _mailer.SendMail(recipients, message.Subject, message.Body, new List<Attachment>());

                Tracer.TraceInformation($"Comlain sended, result: {result}");
                return result;
            });
    }

    #endregion

    #region Public Methods

    /// <summary>
    ///     Send to security center
    /// </summary>
    public ResultCode SendClaimToSc(Message message)
    {
        Guard.ArgumentIsNotNull(message, nameof(message));
        
        // Only the record and body go to the security center; subject and receiver are not used on
        // this path.
        var result = _complainEventPublisher.SendToSC(message.Record, message.Body);
        Tracer.TraceInformation($"Complain to security center. Result: {result}");

        return result;
    }

    #endregion

    #region Static Fields and Constants

    private static readonly ComponentTracer Tracer = ComponentTracer.Get(nameof(Settings));

    #endregion

    #region .ctor

    /// <summary>
    ///     Constructor
    /// </summary>
    public ClaimSender(IMailer mailer, IComplainEventPublisher complainEventPublisher)
    {
        // Both services are required so neither send method has to handle a missing dependency.
        Guard.ArgumentIsNotNull(mailer, nameof(mailer));
        Guard.ArgumentIsNotNull(complainEventPublisher, nameof(complainEventPublisher));

        _mailer = mailer;
        _complainEventPublisher = complainEventPublisher;
    }

    #endregion

    #region Data

    private readonly IMailer _mailer;

    private readonly IComplainEventPublisher _complainEventPublisher;

    #endregion
}
