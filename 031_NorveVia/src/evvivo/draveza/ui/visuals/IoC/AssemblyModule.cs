using NorveVia.UI.Framework.IoC.Modularity;

// Names this assembly's module, so that ModuleLoader applies its registrations when it is loaded.
[assembly: ModuleType(typeof(evvivo.draveza.ui.visuals.IoC.Module))]
