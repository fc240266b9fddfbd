// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Draveza.UI.Backup.Application.Restore.SelectRestoreFilesWorkflow { }
namespace NorveVia.Draveza.UI.Backup.Main { }
namespace NorveVia.Draveza.UI.Backup.Model.Backups { }
namespace NorveVia.Draveza.UI.Backup.Models.Settings.TaskManager2.Extensions { }
namespace NorveVia.Draveza.UI.Backup.Models.Storages { }
namespace NorveVia.Draveza.UI.Backup.Properties { }
namespace NorveVia.Draveza.UI.Backup.Resources { }
namespace NorveVia.Draveza.UI.Backup.Services.Providers { }
namespace NorveVia.Draveza.UI.Backup.Services.Providers.Paths { }
namespace NorveVia.Draveza.UI.Backup.Services.Storages.UWPFileOperations { }
namespace NorveVia.Draveza.UI.Backup.Utils { }
namespace NorveVia.Draveza.UI.Backup.ViewModel.Storages.ManageStorages { }
namespace NorveVia.Kis.UI.Backup.Infrastructure.Tracing { }
namespace NorveVia.Kis.UI.Backup.Models.BackupWizard { }
namespace NorveVia.Kis.UI.Backup.Models.Tasks.Interfaces { }
namespace NorveVia.Kis.UI.Backup.Properties { }
namespace NorveVia.Kis.UI.Backup.Services.Tasks { }
namespace NorveVia.Kis.UI.Backup.Services.Tasks.Events { }
namespace NorveVia.Kis.UI.Backup.Services.UI { }
namespace NorveVia.Kis.UI.Backup.ViewModel.Storages.Types { }
