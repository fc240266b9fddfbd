using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// The 'Everyone' principal: its areas are not a principal record but the protection areas of
    /// the password settings, where a flag set means the area needs the password. So an area is
    /// allowed for Everyone when its stored flag is false, and saving writes the inverse back.
    /// </summary>
    public class EveryonePrincipalSettingsViewModel : PrincipalSettingsViewModelBase
    {
        public EveryonePrincipalSettingsViewModel(PrincipalAllowedAreas principalSettings, BackNavigationService backNavigationService, ICompatibilityLayerSettings<Settings> applicationSettings)
            : base(principalSettings, backNavigationService, applicationSettings)
        {
            Sid = _everyoneBinarySid;
            Name = PrincipalInfoProvider.GetPrincipalNameBySid(PrincipalInfoProvider.BinarySidToStringSid(Sid));
            AllowedAreas.Clear();
            FillChildAreas();
        }

        /// <summary>
        /// The areas come from the password settings, not from a principal record.
        /// </summary>
        protected override void FillAdditionalAreas(AllowedAreas allowedAreas)
        {
        }

        protected override void FillChildAreas()
        {
            var areas = _passwordProtectionSettings.Areas;

            if (!areas.StopProtection.Value)
            {
                AllowedAreas.Add(PasswordAreas.StopProtection);
            }

            if (!areas.RemoveLicense.Value)
            {
                AllowedAreas.Add(PasswordAreas.RemoveLicense);
            }

            if (!areas.Uninstall.Value)
            {
                AllowedAreas.Add(PasswordAreas.Uninstall);
            }

            if (!areas.OpenReports.Value)
            {
                AllowedAreas.Add(PasswordAreas.OpenReports);
            }

            if (!areas.ExitApplication.Value)
            {
                AllowedAreas.Add(PasswordAreas.ExitApplication);
            }

            if (!areas.SaveSettings.Value)
            {
                AllowedAreas.Add(PasswordAreas.SaveSettings);
            }

            FillAdditionalChildAreas();
        }

        /// <summary>
        /// The product's own areas, read from the same settings with the same inversion.
        /// </summary>
        protected virtual void FillAdditionalChildAreas()
        {
        }

        protected override void SaveAdditionalChanges()
        {
        }

        protected override bool SaveChanges()
        {
            Tracer.TraceInformation($"Changes to principal {Name} confirmed");

            var areas = _passwordProtectionSettings.Areas;
            areas.StopProtection.Value = !AllowedAreas.Contains(PasswordAreas.StopProtection);
            areas.RemoveLicense.Value = !AllowedAreas.Contains(PasswordAreas.RemoveLicense);
            areas.Uninstall.Value = !AllowedAreas.Contains(PasswordAreas.Uninstall);
            areas.OpenReports.Value = !AllowedAreas.Contains(PasswordAreas.OpenReports);
            areas.ExitApplication.Value = !AllowedAreas.Contains(PasswordAreas.ExitApplication);
            areas.SaveSettings.Value = !AllowedAreas.Contains(PasswordAreas.SaveSettings);

            SaveAdditionalChanges();

            _applicationSettingsController.Apply(s => s.PasswordProtection = _passwordProtectionSettings);
            return true;
        }
    }
}
