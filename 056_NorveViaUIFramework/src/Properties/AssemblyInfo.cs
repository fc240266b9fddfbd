using NorveVia.UI.Framework.IoC.Modularity;

// ModuleLoader registers this assembly's services through its Module.
[assembly: ModuleType(typeof(evvivo.ui.framework.IoC.Module))]
