using System.Windows.Input;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Ucp.ViewModel;

/// <summary>
/// One region and language entry of the account region list (UcpGetRegionListCallback builds the
/// list, UcpRegionDefinitionService marks the selected entry). Selecting the entry reports it to
/// the service, which marks it and tells the wizard.
/// </summary>
public sealed class UcpRegionViewModel : BaseViewModel
{
    private readonly UcpRegionDefinitionService _service;
    private bool _isSelected;

    public UcpRegionViewModel(Region region, LocaleInfo locale, UcpRegionDefinitionService service)
        : this(region?.CountryCode, locale?.Locale, region?.LocalizedCountryName, locale?.LocalizedLanguageName, service)
    {
        Guard.ArgumentIsNotNull(region);
        Guard.ArgumentIsNotNull(locale);
    }

    private UcpRegionViewModel(string region, string locale, string regionName, string localeName, UcpRegionDefinitionService service)
    {
        Guard.ArgumentIsNotNull(service);

        _service = service;
        Region = region;
        Locale = locale;
        RegionName = regionName;
        LocaleName = localeName;
        SelectCommand = new DelegateCommand(() => _service.NotifyRegionSelected(this));
    }

    /// <summary>
    /// The blank entry that heads the list: no region and no locale.
    /// </summary>
    public static UcpRegionViewModel CreateEmpty(UcpRegionDefinitionService service) =>
        new UcpRegionViewModel(string.Empty, string.Empty, string.Empty, string.Empty, service);

    /// <summary>The country code.</summary>
    public string Region { get; }

    public string Locale { get; }

    public string RegionName { get; }

    public string LocaleName { get; }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }

    public ICommand SelectCommand { get; }

    public override string ToString() => $"{RegionName}({Region})-{LocaleName}({Locale})";
}
