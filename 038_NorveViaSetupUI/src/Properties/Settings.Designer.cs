using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace NorveVia.Setup.UI.Properties
{
    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());
        
    }
}
