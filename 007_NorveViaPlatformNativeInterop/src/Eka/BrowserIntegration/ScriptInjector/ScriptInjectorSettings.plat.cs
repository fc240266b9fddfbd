// The script injector service's settings record, which the settings manager reads and saves through the
// service manager (Kis.UI.Services.Settings.ScriptInjectorSettingsController, an EkaServiceManagerSettingsBase
// that makes a new record with new()). No caller reads a field of it yet, so only the wrapper's shape is
// written; the code gives no native struct id for it, so it carries no NativeStructInfo of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.ScriptInjector
{
    public partial class ScriptInjectorSettings : EkaStruct, IUnknownStruct
    {
    }
}
