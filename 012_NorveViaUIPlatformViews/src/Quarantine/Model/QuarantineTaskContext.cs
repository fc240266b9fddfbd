/*
 * Holds the inputs of one quarantine task: a fixed snapshot of the threats, a cancellation source
 * created for this task, and a settable Window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public class QuarantineTaskContext
    {
        public QuarantineTaskContext(IEnumerable<Threat> threats)
        {
            Guard.ArgumentIsNotNull(threats, null, "threats");

            // ToArray copies the sequence once, so later changes to the caller's source don't
            // reach the task, and the array behind ICollection can't grow or shrink.
            ThreatCollection = threats.ToArray();
            CancellationTokenSource = new CancellationTokenSource();
        }

        public ICollection<Threat> ThreatCollection { get; private set; }
        public CancellationTokenSource CancellationTokenSource { get; private set; }
        public Window Window { get; set; }
    }
}
