/*
 * Reports whether the KSVLA service is available by returning the IsAvailable state of the
 * optional service wrapper it receives, which must not be null.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.KSVLA;

public sealed class KsvlaAvailabilityService : IKsvlaAvailabilityService
{
    public KsvlaAvailabilityService(OptionalService<IKsvlaService> ksvlaService)
    {
        Guard.ArgumentIsNotNull(ksvlaService, nameof(ksvlaService));

        _ksvlaService = ksvlaService;
    }

    public bool IsKsvlaAvailable => _ksvlaService.IsAvailable;

    private readonly OptionalService<IKsvlaService> _ksvlaService;
}
