/*
 * Carries whether one agreement, named by its id, is accepted and when that fact last changed, and
 * formats all three for logging.
 */
using System;

namespace NorveVia.UI.Core.Agreements
{
    public sealed class AcceptanceFactProxy
    {
        public string AgreementId { get; set; }

        public DateTime FactModiticationDate { get; set; }

        public bool Accepted { get; set; }

        public override string ToString()
        {
            return $"Agreement {AgreementId} is accepted: {Accepted}; Date: {FactModiticationDate}";
        }
    }
}
