using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Revisions;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

public static class TaskProfileExtensions
{
    /// <summary>
    /// The profile's stored configuration in its Prague form with the revision it has. When the
    /// profile can't be read, an empty configuration at revision 0 comes back, so any newer
    /// revision replaces it.
    /// </summary>
    public static TaskConfigurationRevision<Cfg> GetPragueCfg(this ITaskProfile taskProfile, IPragueStructureConverter converter)
    {
        Guard.ArgumentIsNotNull(taskProfile);
        Guard.ArgumentIsNotNull(converter);

        var wrapper = new PragueStructureWrapper();
        uint revision = 0;
        if (!taskProfile.GetConfiguration_PragueAdHoc(ref wrapper, ref revision, new RequestInformation()))
        {
            return new TaskConfigurationRevision<Cfg>(new Cfg(), 0);
        }
        return new TaskConfigurationRevision<Cfg>(converter.Convert(wrapper), revision);
    }
}
