/*
 * Edits a single PlcConfig, either an existing one or a new one, for the item list dialog. Type,
 * description and connection timeout are bound to the config. The connection settings view model
 * is chosen from the PLC type and replaced whenever the type changes. Confirming passes the edited
 * Item to the commit callback.
 */
using System;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public sealed class PlcConfigEditViewModel : ItemEditViewModel<PlcConfig>
{
    /// <summary>
    /// Public bounds, in seconds, for the value shown by ConnectionTimeout.
    /// </summary>
    public const uint MaximumConnectionTimeoutSeconds = 10;

    public const uint MinimumConnectionTimeoutSeconds = 1;

    /// <summary>
    /// A new config starts at 3 000 ms, which ConnectionTimeout shows as 3 seconds.
    /// </summary>
    private const uint DefaultConnectionTimeoutMilliSeconds = 3_000;

    private readonly Action<PlcConfig> _commitCallback;

    public PlcConfigEditViewModel(PlcConfig plcConfig, Action<PlcConfig> commitCallback) : base(plcConfig)
    {
        _commitCallback = Guard.EnsureArgumentIsNotNull(commitCallback);

        Bind(nameof(PlcType), c => c.PlcType);
        Bind(nameof(Description), c => c.Description);
        Bind(nameof(ConnectionTimeout), c => c.Settings.ConnectionTimeout);

        ConnectionSettings = GetPlcConnectionSettings(PlcType);
    }

    public PlcType PlcType
    {
        get => GetValue<PlcType>(nameof(PlcType));
        set
        {
            SetValue(nameof(PlcType), value);
            // The new settings view model writes to the same Item, so edits made through the
            // previous one stay in the config.
            ConnectionSettings = GetPlcConnectionSettings(PlcType);
            RaisePropertyChanged(nameof(ConnectionSettings));
        }
    }

    public string Description
    {
        get => GetValue<string>(nameof(Description));
        set => SetValue(nameof(Description), value);
    }

    public uint ConnectionTimeout
    {
        // The config stores milliseconds, and integer division truncates: 2 500 ms shows as 2.
        get => GetValue<uint>(nameof(ConnectionTimeout)) / 1000;
        // Seconds are stored as milliseconds, so 5 becomes 5 000.
        set => SetValue(nameof(ConnectionTimeout), value * 1000);
    }

    public PlcConnectionSettingsViewModel ConnectionSettings { get; private set; }

    /// <summary>
    /// Valid only when the type-specific connection settings are valid and a real PLC type has been
    /// chosen.
    /// </summary>
    protected override bool IsValidModel => ConnectionSettings.IsValid && PlcType != PlcType.Unknown;

    protected override ComponentTracer Tracer => ComponentTracer.Get(TraceComponents.PlcTask);

    protected override PlcConfig CloneItem(PlcConfig source) => source.DeepCopy();

    /// <summary>
    /// A new config gets a fresh GUID id and exactly one endpoint, because the connection settings
    /// view models read and write Endpoints[0].
    /// </summary>
    protected override PlcConfig CreateNewItem()
    {
        return new PlcConfig
        {
            Id = Guid.NewGuid().ToString(),
            Endpoints = { new PlcEndpoint() },
            Settings = { ConnectionTimeout = DefaultConnectionTimeoutMilliSeconds }
        };
    }

    protected override bool ItemsIsEquals(PlcConfig x, PlcConfig y) => x.Equals(y);

    protected override void OnConfirm()
    {
        _commitCallback(Item);
    }

    private PlcConnectionSettingsViewModel GetPlcConnectionSettings(PlcType plcType)
    {
        switch (plcType)
        {
            case PlcType.SiemensS7200:
            case PlcType.SiemensS71200:
                return new PlcSiemensConnectionSettingsViewModel(Item, () => OnModelChanged(Model));
            case PlcType.SiemensS71500:
                return new PlcSiemensHConnectionSettingsViewModel(Item, () => OnModelChanged(Model));
            case PlcType.Siprotec:
                return new PlcSiprotecConnectionSettingsViewModel(Item, () => OnModelChanged(Model));
            // The CODESYS variants are PlcModelEx values cast to PlcType. All four share one view
            // model that adds login and password.
            case (PlcType)PlcModelEx.Codesys:
            case (PlcType)PlcModelEx.CodesysNoAuth:
            case (PlcType)PlcModelEx.CodesysPlaintext:
            case (PlcType)PlcModelEx.CodesysPlaintextNoAuth:
                return new PlcCodesysConnectionSettingsViewModel(Item, () => OnModelChanged(Model));
            // Unknown and any other type fall back to plain IP and port editing.
            default:
                return new PlcConnectionSettingsViewModel(Item, () => OnModelChanged(Model));
        }
    }
}
