/*
 * Edits the interface section of the application settings through a deferred-changes base class.
 * The constructor opens a committable transaction on the settings monitor and binds the
 * notification and warning properties to settings paths. It also wires commands that hand that
 * transaction to the settings view navigator. While active, the view model listens to the
 * transaction and to its own property changes, and re-announces HasUncommitedChanges whenever any
 * of them changes. Committing builds an aggregate through the settings applier, lets subclasses
 * extend it, and reverts the monitor if applying is cancelled.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.PasswordProtection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    /// <summary>
    /// Derived pages can add to the commit through BuildSettingsAggregate and can override the
    /// Prism navigation hooks, which do nothing here.
    /// </summary>
    public abstract class InterfaceSettingsBaseViewModel:
        DefferedChangesLockedPolicySettingsViewModel<Settings>,
        INavigationAware
    {
        /// <summary>
        /// settingsManager is null-checked inline because its ApplicationSettings is needed for the
        /// base call, which runs before any guard in the body.
        /// </summary>
        protected InterfaceSettingsBaseViewModel(
            IPlatformSettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ProductType productType,
            ISettingsViewNavigator settingsViewNavigator,
            BasePrincipalsFactory principalsFactory,
            PasswordHasher passwordHasher,
            IViewNavigator viewNavigator,
            IRebrandingParameters rebrandingParameters)
            : base(
                  Guard.EnsureArgumentIsNotNull(settingsManager).ApplicationSettings,
                  "InterfaceSettings")
        {
            // These arguments are only checked here: settingsApplier is stored below,
            // settingsViewNavigator is captured by the command lambdas, and the rest go to
            // PasswordProtectionSettingsViewModel.
            Guard.ArgumentIsNotNull(settingsApplier);
            Guard.ArgumentIsNotNull(principalsFactory);
            Guard.ArgumentIsNotNull(settingsViewNavigator);
            Guard.ArgumentIsNotNull(passwordHasher);
            Guard.ArgumentIsNotNull(viewNavigator);

            this.RebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);

            // The transaction is opened once per instance and shared with the notification dialogs
            // through the commands, so edits made there count toward HasUncommitedChanges.
            this.ApplicationSettingsTransaction = this.SettingsMonitor.BeginCommitableTransaction();

            this.ProductType = productType;
            this._settingsApplier = settingsApplier;
            // The lambdas read ApplicationSettingsTransaction when invoked; it is already assigned
            // because the transaction is opened before the commands are created.
            this.ShowNotificationRules = new DelegateCommand(() => settingsViewNavigator.ShowNotificationRules(this.ApplicationSettingsTransaction));
            this.ShowMailNotificationSettings = new DelegateCommand(() => settingsViewNavigator.ShowMailNotificationSettings(this.ApplicationSettingsTransaction, this));
            // Receives this view model and the same settings monitor; its Activate and Deactivate
            // calls follow this view model's activation.
            this.PasswordProtection = new PasswordProtectionSettingsViewModel(viewNavigator, passwordHasher, principalsFactory, this.SettingsMonitor, this, productType);

            // Each Bind links a property name to a settings path, and the matching accessors below
            // use GetValue and SetValue with the same nameof, so the names must stay identical.
            this.Bind(nameof(this.EnableNotificationSound), s => s.Notifications.IsSoundEnabled.Value);
            this.Bind(nameof(this.ThreatsUntreated), s => s.Warnings.ThreatsUntreated.Value);
            this.Bind(nameof(this.RebootRequired), s => s.Warnings.RebootRequired.Value);
            this.Bind(nameof(this.BasesProblems), s => s.Warnings.BasesProblems.Value);
            this.Bind(nameof(this.ProtectionProblems), s => s.Warnings.ProtectionProblems.Value);
            this.Bind(nameof(this.LicenseProblems), s => s.Warnings.LicenseProblems.Value);
            this.Bind(nameof(this.UpdatesAvailable), s => s.Warnings.UpdatesAvailable.Value);
            this.Bind(nameof(this.OldBasesPeriod), s => s.BasesValidity.OldBasesPeriod.Value);
            this.Bind(nameof(this.VeryOldBasesPeriod), s => s.BasesValidity.VeryOldBasesPeriod.Value);

            // Computed once from the constructor's productType; a later change to the ProductType
            // property does not update it.
            this.IsPromotionalMaterialsVisible = productType.IsPromotionalMaterialsVisible(this.RebrandingParameters);
        }

        /// <summary>
        /// nameof makes each mark's value equal to the constant's own name.
        /// </summary>
        public const string PromoMaterialsSettingsNavigationMark = nameof(PromoMaterialsSettingsNavigationMark);

        public const string LicenseSettingsNavigationMark = nameof(LicenseSettingsNavigationMark);

        protected ICommitableConfigurableValue<Settings> ApplicationSettingsTransaction { get; }

        protected IRebrandingParameters RebrandingParameters { get; }

        public bool IsPromotionalMaterialsVisible { get; }

        public PasswordProtectionSettingsViewModel PasswordProtection { get; }

        public ICommand ShowNotificationRules { get; }

        public ICommand ShowMailNotificationSettings { get; }

        public bool EnableNotificationSound
        {
            get => this.GetValue<bool>(nameof(this.EnableNotificationSound));
            set => this.SetValue(nameof(this.EnableNotificationSound), value);
        }

        public bool ThreatsUntreated
        {
            get => this.GetValue<bool>(nameof(this.ThreatsUntreated));
            set => this.SetValue(nameof(this.ThreatsUntreated), value);
        }

        public bool RebootRequired
        {
            get => this.GetValue<bool>(nameof(this.RebootRequired));
            set => this.SetValue(nameof(this.RebootRequired), value);
        }

        public bool BasesProblems
        {
            get => this.GetValue<bool>(nameof(this.BasesProblems));
            set => this.SetValue(nameof(this.BasesProblems), value);
        }

        public bool ProtectionProblems
        {
            get => this.GetValue<bool>(nameof(this.ProtectionProblems));
            set => this.SetValue(nameof(this.ProtectionProblems), value);
        }

        public bool LicenseProblems
        {
            get => this.GetValue<bool>(nameof(this.LicenseProblems));
            set => this.SetValue(nameof(this.LicenseProblems), value);
        }

        public bool UpdatesAvailable
        {
            get => this.GetValue<bool>(nameof(this.UpdatesAvailable));
            set => this.SetValue(nameof(this.UpdatesAvailable), value);
        }

        /// <summary>
        /// Unsigned, so a negative period cannot be stored in either bases-age property.
        /// </summary>
        public uint OldBasesPeriod
        {
            get => this.GetValue<uint>(nameof(this.OldBasesPeriod));
            set => this.SetValue(nameof(this.OldBasesPeriod), value);
        }

        public uint VeryOldBasesPeriod
        {
            get => this.GetValue<uint>(nameof(this.VeryOldBasesPeriod));
            set => this.SetValue(nameof(this.VeryOldBasesPeriod), value);
        }

        /// <summary>
        /// Unlike the bound properties, ProductType is kept in a local field and notifies through
        /// SetProperty instead of being written to settings.
        /// </summary>
        public ProductType ProductType
        {
            get => this._productType;
            set => this.SetProperty(ref this._productType, value);
        }

        /// <summary>
        /// True if either the base reports changes or the shared transaction has changes, such as
        /// edits made through the transaction passed to the notification dialogs. Every read writes
        /// a trace with both sources and the save state.
        /// </summary>
        public override bool HasUncommitedChanges
        {
            get
            {
                var result = base.HasUncommitedChanges || this.ApplicationSettingsTransaction.HasChanges;

                this.Tracer.TraceInformation(
                    $"HasUncommitedChanges: {result}. SaveInProgress: {this.SaveInProgress}. SettingsMonitor: {this.SettingsMonitor.HasChanges}. ApplicationSettingsTransaction: {this.ApplicationSettingsTransaction.HasChanges}");

                return result;
            }
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Always true, so Prism reuses the existing instance when navigating to this view.
        /// </summary>
        public virtual bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// The scoped block only traces the AMSI important preset's event-log flags before
        /// applying, so the trace can be compared with the one written after applying.
        /// </summary>
        protected override void OnCommit()
        {
            {
                var amsiImportantPreset = this.SettingsMonitor.GetSettings().Notifications.Preset.Amsi.Important.Value;
                this.Tracer.TraceInformation($"amsiImportantPreset SaveToWindowsEventLog: {string.Join(",", amsiImportantPreset.Select(s => s.Id + ":" + s.SaveToWindowsEventLog))}");
            }

            // Order matters: the monitor is added first, subclass sources next, and the cancel
            // handler last, before Build and ApplySettings. A cancelled apply calls OnDiscard,
            // which reverts the monitor.
            var builder = this._settingsApplier.MakeAggregateBuilder();
            builder.AddSettings(this.SettingsMonitor).OnSettingsApplied(() =>
                                                                        {
                                                                            var amsiImportantPreset = this.SettingsMonitor.GetSettings().Notifications.Preset.Amsi.Important.Value;
                                                                            this.Tracer.TraceInformation($"After ApplyChanges: amsiImportantPreset SaveToWindowsEventLog: {string.Join(",", amsiImportantPreset.Select(s => s.Id + ":" + s.SaveToWindowsEventLog))}");
                                                                        });
            this.BuildSettingsAggregate(builder);
            builder.OnSettingsCancelled(this.OnDiscard)
                   .Build()
                   .ApplySettings();
        }

        /// <summary>
        /// Hook for derived view models to add more settings sources to the aggregate; the base
        /// adds nothing.
        /// </summary>
        protected virtual void BuildSettingsAggregate(ISettingsAggregateBuilder builder)
        {
        }

        /// <summary>
        /// Reverts only the settings monitor; the transaction is not reset here.
        /// </summary>
        protected override void OnDiscard()
        {
            this.SettingsMonitor.RevertChanges();
        }

        /// <summary>
        /// Handlers are attached before base activation and the full property refresh, so
        /// notifications raised during those steps already reach them.
        /// </summary>
        protected override void OnActivate()
        {
            this.ApplicationSettingsTransaction.Configured += this.OnApplicationSettingsConfigured;
            this.ApplicationSettingsTransaction.ValueChanged += this.OnApplicationSettingsValueChanged;
            this.PropertyChanged += this.OnPropertyChangedEventHandler;
            this.PasswordProtection.Activate();

            base.OnActivate();

            this.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Removes the same three handlers that activation added, so repeated activate and
        /// deactivate cycles don't stack them. Password protection is deactivated after the base,
        /// the reverse of activation order.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.ApplicationSettingsTransaction.Configured -= this.OnApplicationSettingsConfigured;
            this.ApplicationSettingsTransaction.ValueChanged -= this.OnApplicationSettingsValueChanged;
            this.PropertyChanged -= this.OnPropertyChangedEventHandler;

            base.OnDeactivate();

            this.PasswordProtection.Deactivate();
        }

        /// <summary>
        /// Both transaction handlers only re-announce HasUncommitedChanges; the old and new
        /// settings passed to the value handler are ignored.
        /// </summary>
        private void OnApplicationSettingsConfigured()
        {
            this.RaisePropertyChanged(nameof(this.HasUncommitedChanges));
        }

        private void OnApplicationSettingsValueChanged(Settings oldSettings, Settings newSettings)
        {
            this.RaisePropertyChanged(nameof(this.HasUncommitedChanges));
        }

        #region Event Handlers

        /// <summary>
        /// Skips null or blank names and HasUncommitedChanges itself. Raising it for its own
        /// notification would re-enter this handler without end.
        /// </summary>
        private void OnPropertyChangedEventHandler(object s, PropertyChangedEventArgs args)
        {
            if (args.PropertyName.IsNotNullOrWhiteSpace() && args.PropertyName != nameof(this.HasUncommitedChanges))
                this.RaisePropertyChanged(nameof(this.HasUncommitedChanges));
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Used only in OnCommit to create the aggregate builder.
        /// </summary>
        private readonly ISettingsApplier _settingsApplier;

        private ProductType _productType;

        #endregion
    }
}
