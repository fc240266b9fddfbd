// The managed start of the loader: the part of Module1 that needs none of the native runtime's
// types (the rest of Module1 stays out of the build), so the lookup the native host starts
// builds on its own.
internal partial class Module1
{
    /// <summary>
    /// Finds the shell entry point type in the named assembly and invokes its static Preload method
    /// with the startup parameters. A missing method or a failed lookup ends in a null reference
    /// exception.
    /// </summary>
    internal static void EntryPointPreload(string uiAssemblyName, NorveVia.Kis.UI.ShellStartupParameters shellStartupParameters)
    {
        System.Type type = NorveVia.UI.Core.TypeFinder
            .FindTypeByAssemblyName<NorveVia.Platform.UI.Shell.PlatformEntryPoint>(uiAssemblyName);
			
		type.GetMethod("Preload").Invoke(null, new object[]
        {
            shellStartupParameters
        });
    }
}
