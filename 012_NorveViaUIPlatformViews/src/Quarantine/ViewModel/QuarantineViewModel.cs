using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Platform.Views.Quarantine.Model;
using NorveVia.UI.Platform.Views.Quarantine.Service;

namespace NorveVia.UI.Platform.Views.Quarantine.ViewModel
{
    /// <summary>
    /// The quarantine list (QuarantineView's view model): one QuarantineThreatViewModel for each
    /// threat of the collection that ShouldShow lets through, newest first as the collection keeps
    /// them. Products derive from it to hide more threats. The launchers, the service and the
    /// operations are taken as the callers hand them; no file shows the restore and delete commands
    /// that would use them, so none is written.
    /// </summary>
    public class QuarantineViewModel : BaseViewModel
    {
        private readonly ThreatCollection _threatCollection;

        public QuarantineViewModel(
            ThreatCollection threatCollection,
            Func<IQuarantineViewLauncher> launcher,
            Func<IExplorerLauncher> explorerLauncher,
            QuarantineService quarantineService,
            ThreatsOperations threatsOperations)
        {
            Guard.ArgumentIsNotNull(threatCollection, null, nameof(threatCollection));
            Guard.ArgumentIsNotNull(launcher, null, nameof(launcher));
            Guard.ArgumentIsNotNull(explorerLauncher, null, nameof(explorerLauncher));
            Guard.ArgumentIsNotNull(quarantineService, null, nameof(quarantineService));
            Guard.ArgumentIsNotNull(threatsOperations, null, nameof(threatsOperations));

            _threatCollection = threatCollection;

            QuarantineType = QuarantineType.Quarantine;
            ((INotifyCollectionChanged)_threatCollection).CollectionChanged += (_, _) => UpdateThreats();
            _threatCollection.AttachToThreatsProvider();
            _threatCollection.LoadAsync();
        }

        public QuarantineType QuarantineType { get; protected set; }

        public ObservableCollection<QuarantineThreatViewModel> Threats { get; } = new ObservableCollection<QuarantineThreatViewModel>();

        /// <summary>
        /// Only threats that can be restored are listed: the rule the collection applies to the
        /// threats whose status changes.
        /// </summary>
        protected virtual bool ShouldShow(Threat threat)
        {
            return threat.CouldBeRestored;
        }

        private void UpdateThreats()
        {
            Threats.Clear();
            foreach (var threat in _threatCollection.Where(ShouldShow))
            {
                Threats.Add(new QuarantineThreatViewModel(threat));
            }
        }
    }
}
