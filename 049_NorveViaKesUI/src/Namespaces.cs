// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Kes.UI.Services.ProtectionComponents { }
