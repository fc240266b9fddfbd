/*
 * A switchable and checkable list row for one custom root CA certificate: a display name plus the
 * certificate bytes. It is loaded from a settings record and turned back into a new one.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using TrafficMonitorCA = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.CustomRootCA;

namespace NorveVia.Platform.UI.Settings.ViewModel.Network;

public sealed class CustomRootCaExcludeItemViewModel : SwitchableAndCheckableListItemBase
{
    /// <summary>
    /// Starts as an empty list, so ToCustomRootCa on an item never loaded from settings yields a
    /// record with no certificate bytes.
    /// </summary>
    private IList<byte> _certificate = new List<byte>();
    private string _certName;

    public string CertName
    {
        get => _certName;
        set => SetProperty(ref _certName, value);
    }

    /// <summary>
    /// No rule can reject an item, so every row counts as valid.
    /// </summary>
    public override bool IsValid() => true;

    /// <summary>
    /// Builds a new settings record from the current name, then appends the stored bytes to that
    /// record's certificate list.
    /// </summary>
    public TrafficMonitorCA ToCustomRootCa()
    {
        TrafficMonitorCA customRootCa = new() { Name = _certName };
        customRootCa.Certificate.AddRange(_certificate);

        return customRootCa;
    }

    public void FromSettings(TrafficMonitorCA settings)
    {
        Guard.ArgumentIsNotNull(settings);

        CertName = settings.Name;
        // Keeps the list object taken from the settings record, not a copy of its bytes.
        _certificate = settings.Certificate;
    }
}
