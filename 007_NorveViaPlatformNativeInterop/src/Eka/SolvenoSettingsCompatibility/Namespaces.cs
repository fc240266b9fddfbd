// Namespaces that this folder's files import with using and that hold no built type yet (their
// types stand in files that are left out).

namespace NorveVia.Platform.NativeInterop.Eka.SolvenoSettingsCompatibility.Kart.Notifications { }
