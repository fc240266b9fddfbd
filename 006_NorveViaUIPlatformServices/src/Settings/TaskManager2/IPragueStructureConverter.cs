/*
 * Converts in both directions between Cfg and PragueStructureWrapper, using two Convert overloads
 * distinguished by argument type.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2
{

public interface IPragueStructureConverter
{
    Cfg Convert(PragueStructureWrapper wrapper);
    PragueStructureWrapper Convert(Cfg pragueStruct);
}

} // NorveVia.UI.Platform.Services.Settings.TaskManager2
