using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    /// <summary>
    /// The current user's view of the weak settings: the found settings and the operations on them
    /// (the id is the one the factory and the proxy wrap it under). Members are the ones the weak
    /// settings pages call.
    /// </summary>
    [Interface(Id = 192525728)]
    public interface IWeakSettingsPerUserFacade : IUnknownInterface, System.IDisposable
    {
        IList<WeakSettingInfo> GetWeakSettings();

        ResultCode FixWeakSetting(uint ruleId);

        ResultCode RollbackWeakSetting(uint ruleId);

        ResultCode IgnoreWeakSetting(uint ruleId);

        ResultCode FixAllWeakSettings();

        ResultCode RunWeakSettingsScanAsync();

        ResultCode IsAdministrativeAccount(ref bool isAdmin);
    }
}
