/*
 * Builds the registration request for the alternate sign-up flow, where the user gives only an
 * email and the password is generated instead of typed. It overrides the base form's
 * CanCreateAccount and GetAccountData hooks. Their answers come from the email view model, the
 * personal-data agreement flag, the corporate-form flag and the region cached when the item is
 * built.
 */
using NorveVia.Kis.UI.Backup.Resources;
using NorveVia.Kis.UI.Ucp.Chat.Common;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Chat.ViewModels;
using NorveVia.Kis.UI.UcpRegistration;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Converters;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Navigation;
using NorveVia.UI.Shared.Reports.ViewModel.Interfaces;
using System.Security;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.AlternateFlow;

[UiEventStatistics]
public sealed class AlternateUcpRegistrationFormMessageItem : UcpRegistrationFormBaseMessageItem
{
    private readonly IPasswordGenerator _passwordGenerator;
    private readonly UcpRegionViewModel _region;

    public AlternateUcpRegistrationFormMessageItem(UcpRegistrationContext ucpContext, IPasswordGenerator passwordGenerator)
        : base(ucpContext)
    {
        Guard.ArgumentIsNotNull(passwordGenerator, paramName: nameof(passwordGenerator));
        _passwordGenerator = passwordGenerator;
        // The region is read once here, so replacing RegionViewModel on the context later is not
        // seen by GetAccountData. The value may be null, and GetAccountData handles that case.
        _region = UcpContext.RegionViewModel;
    }

    /// <summary>
    /// Email validity is the only check, because there is no password field to validate.
    /// </summary>
    protected override bool CanCreateAccount()
        => EmailViewModel.IsValid;

    protected override UcpAccountRegistrationData GetAccountData()
    {
        var ucpAccountRegistrationData = new UcpAccountRegistrationData
        {
            Login = EmailViewModel.Email,
            Password = GeneratePassword(),
            IsPasswordGenerated = true,
            AdCompliance = IsPersonalDataAgreementAccepted
        };

        // A corporate account gets only the corporate flag. Country code, locale and
        // IsRegionSelected are not set on this path.
        if (IsCorporateForm)
        {
            ucpAccountRegistrationData.IsCorporateAccount = true;
        }
        else
        {
            // With no region chosen, country code and locale become empty strings and
            // IsRegionSelected is false, so the request is still built without a region.
            ucpAccountRegistrationData.CountryCode = _region?.Region.CountryCode ?? string.Empty;
            ucpAccountRegistrationData.Locale = _region?.LocaleInfo.Locale ?? string.Empty;
            ucpAccountRegistrationData.IsRegionSelected = _region != null;
            Tracer.TraceInformation($"Region: {ucpAccountRegistrationData.CountryCode}, " +
                                    $"Country: {ucpAccountRegistrationData.Locale}");
        }

        return ucpAccountRegistrationData;
    }

    /// <summary>
    /// Asks the generator for a new password on every call instead of keeping one. It then converts
    /// the result to a SecureString for the request data.
    /// </summary>
    private SecureString GeneratePassword()
    {
        var pass = _passwordGenerator.GeneratePassword(GeneratedPasswords.RegistartionPassword);
        return pass.ToSecureString();
    }
}
