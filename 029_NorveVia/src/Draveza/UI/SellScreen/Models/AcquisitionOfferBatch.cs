/*
 * Record grouping offer lists under string keys; the dictionary starts empty, and record equality
 * compares it by reference, not by contents.
 */
using NorveVia.UI.Core.SellScreen.Models;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;

namespace NorveVia.Kis.UI.SellScreen.Models;

public sealed record AcquisitionOfferBatch
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Dictionary<string, List<AcquisitionOffer>> _offers = new Dictionary<string, List<AcquisitionOffer>>();

    public Dictionary<string, List<AcquisitionOffer>> Offers
    {
        get => _offers;
        // Init stores the caller's dictionary instance itself, so the default empty dictionary is
        // dropped and nothing is copied.
        init => _offers = value;
    }
}
