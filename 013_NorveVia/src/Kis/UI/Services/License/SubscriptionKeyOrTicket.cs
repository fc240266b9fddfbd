/*
 * Holds a key or ticket's finality flag and optional creation and expiration dates, with equality
 * over all three fields; a new instance starts cleared, not final and without dates.
 */
using System;

namespace NorveVia.Kis.UI.Services.License;

public class SubscriptionKeyOrTicket : IEquatable<SubscriptionKeyOrTicket> {
    public SubscriptionKeyOrTicket() {
        Clear();
    }

    public bool IsFinal { get; set; }
    public DateTime? CreationDate { get; set; }
    public DateTime? ExpirationDate { get; set; }

    public void Clear() {
        IsFinal = false;
        CreationDate = null;
        ExpirationDate = null;
    }

    public bool Equals(SubscriptionKeyOrTicket other) {
        return IsFinal == other.IsFinal
               && CreationDate == other.CreationDate
               && ExpirationDate == other.ExpirationDate;
    }

    /// <summary>
    /// Hashes the same three fields that Equals compares, using a multiply-add by 23 seeded with
    /// 17, so equal instances get equal hashes.
    /// </summary>
    public override int GetHashCode() {
        var hash = 17;

        hash = hash * 23 + IsFinal.GetHashCode();
        hash = hash * 23 + CreationDate.GetHashCode();
        hash = hash * 23 + ExpirationDate.GetHashCode();

        return hash;
    }
}
