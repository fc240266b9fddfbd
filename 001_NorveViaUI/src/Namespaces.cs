// Namespaces of this assembly that its files and callers import with using and that hold no type those files use.

namespace NorveVia.UI.Common.Enums { }
namespace NorveVia.UI.Common.Interfaces { }
namespace NorveVia.UI.Common.Ioc { }
namespace NorveVia.UI.Common.Operations { }
namespace NorveVia.UI.Common.Services.Security { }
namespace NorveVia.UI.Common.Statistics.UiEventStatistics.Interfaces { }
namespace NorveVia.UI.Common.Unity { }
namespace NorveVia.UI.Common.ViewModel { }
