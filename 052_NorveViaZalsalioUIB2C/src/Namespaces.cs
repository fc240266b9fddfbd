// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Zalsalio.UI.B2C.Navigation { }
