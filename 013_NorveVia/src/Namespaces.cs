// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Draveza.UI.Common.Services.HostApplication { }
namespace NorveVia.Draveza.UI.Services.ActiveLicenseState { }
namespace NorveVia.Draveza.UI.Visuals.Controls.PriceButton { }
namespace NorveVia.Kis.BL.Contracts.Account { }
namespace NorveVia.Kis.BL.Contracts.Account.Models { }
namespace NorveVia.Kis.BL.Contracts.Account.Models.ActivationScenarios { }
namespace NorveVia.Kis.BL.Contracts.Account.Models.AdditionalInfo { }
namespace NorveVia.Kis.BL.Contracts.Activation { }
namespace NorveVia.Kis.BL.Contracts.Core.Urls { }
namespace NorveVia.Kis.BL.Contracts.HybridLicensing.Services { }
namespace NorveVia.Kis.BL.Contracts.Marketplace { }
namespace NorveVia.Kis.UI.Common.Extensions { }
namespace NorveVia.Kis.UI.Common.Services.Purchase.Scenarios { }
namespace NorveVia.Kis.UI.Migration.Services { }
namespace NorveVia.Kis.UI.OfferPrices.Visuals.Controls { }
namespace NorveVia.Kis.UI.Services.ProductSets { }
namespace NorveVia.Kis.UI.Services.WpfApplication { }
namespace NorveVia.Kis.UI.ShellScaling { }
namespace NorveVia.Kis.UI.Support { }
namespace NorveVia.Kis.UI.UcpRegistration.Services.AuthenticationFactor { }
namespace NorveVia.Kis.UI.Visuals.Controls.PriceButton { }
namespace NorveVia.Kis.UI.Visuals.Extensions { }
