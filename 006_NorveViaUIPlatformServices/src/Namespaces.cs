// Namespaces of this assembly that its callers import with using and that hold no type those files use.

namespace NorveVia.UI.Platform.Services.Alerts.Logging { }
namespace NorveVia.UI.Platform.Services.Alerts.Model { }
namespace NorveVia.UI.Platform.Services.Dispatching { }
namespace NorveVia.UI.Platform.Services.Eka { }
namespace NorveVia.UI.Platform.Services.Helpers { }
namespace NorveVia.UI.Platform.Services.IoC { }
namespace NorveVia.UI.Platform.Services.PersistenceStorage { }
namespace NorveVia.UI.Platform.Services.ProductFeatures { }
namespace NorveVia.UI.Platform.Services.TasksAndSettings { }
namespace NorveVia.UI.Platform.Services.ViewModel { }
namespace NorveVia.UI.Platform.Services.Saas { }
namespace NorveVia.UI.Platform.Services.Saas.Entities { }
