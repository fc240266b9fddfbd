/*
 * Passes a fixed table of illustration sizes to UIKitIllustrationMetadataStorage as soon as the
 * runtime loads this module, before other code in the module runs, so no explicit setup call is
 * needed. A single guarded method does all the work. An interlocked flag lets exactly one call
 * through, and that call makes one Register call per line, passing the illustration value, an
 * isCompatible flag, a width and a height. The class keeps no state beyond that flag, and the
 * storage type owns whatever it does with the entries.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using NorveVia.UI.Framework.UiKit.Illustrations;

namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations;

/// <summary>
/// Module initializer class.
/// Startup the <see cref="UIKitIllustrationMetadataStorage"/> when assembly loaded.
/// </summary>
internal static class UIKitIllustrationMetadataRegistrar
{
     /// <summary>
     /// Latch shared by every call to RegisterMetadata. It holds 0 until a call claims the work and
     /// 1 from then on, and nothing resets it, so the Register calls run at most once for as long
     /// as this static field lives. It is an int so that Interlocked.CompareExchange can swap it
     /// atomically.
     /// </summary>
     private static int _isRegistered;

     /// <summary>
     /// The runtime calls this method by itself when the module loads. The compiler accepts this
     /// attribute only on a static, parameterless, non-generic method that returns void and is
     /// accessible at module level, so making it private or adding a parameter breaks the build.
     /// Because it is internal, other code in the assembly can also call it, and the latch below
     /// turns such repeat calls into no-ops.
     /// </summary>
     [ModuleInitializer]
     internal static void RegisterMetadata()
     {
         // CompareExchange stores 1 only if the field still holds 0, and it returns the value it
         // found, so only the caller that sees 0 enters the block. For example, the module
         // initializer finds 0, stores 1 and registers, while a later internal call finds 1 and
         // returns having done nothing. A thread that arrives while the first call is still inside
         // the block also finds 1 and returns at once, without waiting for the remaining Register
         // calls. If a Register call throws, the flag stays 1 and no later call retries the
         // entries that were skipped.
         if (Interlocked.CompareExchange(ref _isRegistered, 1, 0) == 0)
         {
                        // Achievement illustrations come in groups of six per feature: a Completed
                        // trio and a plain trio, each in Large, Medium and Small. Square groups
                        // use 196, 84 and 68 for both width and height, so Large is about 2.88
                        // times Small (196 / 68) and Medium about 1.24 times Small (84 / 68).
                        // Every achievement entry passes isCompatible false.
                        UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddBankCardCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddBankCardCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddBankCardCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddBankCardLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddBankCardMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddBankCardSmall, isCompatible: false, width: 68d, height: 68d);
// AddDocument repeats the AddBankCard sizes exactly. In every achievement group, each Completed
// entry has the same width and height as its plain counterpart.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddDocumentCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddDocumentCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddDocumentCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddDocumentLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddDocumentMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddDocumentSmall, isCompatible: false, width: 68d, height: 68d);
// AddEntity follows the same square 196, 84 and 68 pattern.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddEntityCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddEntityCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddEntityCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddEntityLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddEntityMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddEntitySmall, isCompatible: false, width: 68d, height: 68d);
// AddOneTimePassword keeps the six-entry layout, with the Completed trio registered before the
// plain trio as in every group of this section.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddOneTimePasswordCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddOneTimePasswordCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddOneTimePasswordCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddOneTimePasswordLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddOneTimePasswordMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AddOneTimePasswordSmall, isCompatible: false, width: 68d, height: 68d);
// AdvancedUser, AutoFill and AutoLock continue the square sizes with no exceptions.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AdvancedUserCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AdvancedUserCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AdvancedUserCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AdvancedUserLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AdvancedUserMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AdvancedUserSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoFillCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoFillCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoFillCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoFillLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoFillMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoFillSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoLockCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoLockCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoLockCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoLockLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoLockMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.AutoLockSmall, isCompatible: false, width: 68d, height: 68d);
// ImportDatabaseFromBrowser is square, unlike the password manager import group that follows it.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromBrowserCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromBrowserCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromBrowserCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromBrowserLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromBrowserMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromBrowserSmall, isCompatible: false, width: 68d, height: 68d);
// ImportDatabaseFromPasswordManager is one of two achievement groups that are taller than wide,
// with heights 220, 94 and 76 against widths 196, 84 and 68. The ratios stay close across sizes
// (220 / 196 ≈ 1.122, 94 / 84 ≈ 1.119, 76 / 68 ≈ 1.118), so the three sizes keep nearly the same
// shape.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromPasswordManagerCompletedLarge, isCompatible: false, width: 196d, height: 220d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromPasswordManagerCompletedMedium, isCompatible: false, width: 84d, height: 94d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromPasswordManagerCompletedSmall, isCompatible: false, width: 68d, height: 76d);
// The plain trio repeats the Completed trio's taller sizes rather than the square values used by
// the neighbouring groups.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromPasswordManagerLarge, isCompatible: false, width: 196d, height: 220d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromPasswordManagerMedium, isCompatible: false, width: 84d, height: 94d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ImportDatabaseFromPasswordManagerSmall, isCompatible: false, width: 68d, height: 76d);
// InstallBrowserPlugin and InstallMobileApplication return to the square 196, 84 and 68 sizes.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallBrowserPluginCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallBrowserPluginCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallBrowserPluginCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallBrowserPluginLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallBrowserPluginMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallBrowserPluginSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallMobileApplicationCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallMobileApplicationCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallMobileApplicationCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallMobileApplicationLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallMobileApplicationMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.InstallMobileApplicationSmall, isCompatible: false, width: 68d, height: 68d);
// These MyDaldario achievements are square. The UIKitIllustration_MyDaldario type further down is
// a separate set registered with other sizes.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.MyDaldarioCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.MyDaldarioCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.MyDaldarioCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.MyDaldarioLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.MyDaldarioMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.MyDaldarioSmall, isCompatible: false, width: 68d, height: 68d);
// ShortEntitySearch uses the square sizes.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ShortEntitySearchCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ShortEntitySearchCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ShortEntitySearchCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ShortEntitySearchLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ShortEntitySearchMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.ShortEntitySearchSmall, isCompatible: false, width: 68d, height: 68d);
// VaultCreated is the other taller achievement group and uses the same 196 by 220, 84 by 94 and 68
// by 76 sizes as ImportDatabaseFromPasswordManager.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.VaultCreatedCompletedLarge, isCompatible: false, width: 196d, height: 220d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.VaultCreatedCompletedMedium, isCompatible: false, width: 84d, height: 94d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.VaultCreatedCompletedSmall, isCompatible: false, width: 68d, height: 76d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.VaultCreatedLarge, isCompatible: false, width: 196d, height: 220d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.VaultCreatedMedium, isCompatible: false, width: 84d, height: 94d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.VaultCreatedSmall, isCompatible: false, width: 68d, height: 76d);
// WindowsHello closes the achievement section with square sizes. Ninety achievement lines end
// here, fifteen groups of six.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.WindowsHelloCompletedLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.WindowsHelloCompletedMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.WindowsHelloCompletedSmall, isCompatible: false, width: 68d, height: 68d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.WindowsHelloLarge, isCompatible: false, width: 196d, height: 196d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.WindowsHelloMedium, isCompatible: false, width: 84d, height: 84d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Achievements.WindowsHelloSmall, isCompatible: false, width: 68d, height: 68d);
// MarketingReject is the only Agreements entry. It uses the 180 by 180 square, which is also
// shared by the empty-category, empty-filter, favorites category, recents category, search and
// some error and password security entries.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Agreements.MarketingReject, isCompatible: false, width: 180d, height: 180d);
// The EmptyCategory entries all pass 180 by 180 with isCompatible false, one per category name
// from Accounts to Passkeys.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.Accounts, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.Addresses, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.BankCards, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.Documents, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.Folder, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.Notes, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.OneTimePasswords, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyCategory.Passkeys, isCompatible: false, width: 180d, height: 180d);
// All three EmptyFilters entries use the same 180 square.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyFilters.AppAccounts, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyFilters.SimpleAccounts, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_EmptyFilters.WebAccounts, isCompatible: false, width: 180d, height: 180d);
// Entities mixes sizes. The category entries use 48 by 48, Inactive is registered at 110 by 110,
// and the two Unsupported entries are twice as tall as they are wide.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.Accounts, isCompatible: false, width: 48d, height: 48d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.Addresses, isCompatible: false, width: 48d, height: 48d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.BankCards, isCompatible: false, width: 48d, height: 48d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.Documents, isCompatible: false, width: 48d, height: 48d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.Inactive, isCompatible: false, width: 110d, height: 110d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.Notes, isCompatible: false, width: 48d, height: 48d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.OneTimePasswords, isCompatible: false, width: 48d, height: 48d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.Passkeys, isCompatible: false, width: 48d, height: 48d);
// UnsupportedMedium at 90 by 180 and UnsupportedSmall at 50 by 100 share a 1:2 width-to-height
// ratio, and Small is 50 / 90 ≈ 0.56 of Medium in each dimension.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.UnsupportedMedium, isCompatible: false, width: 90d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Entities.UnsupportedSmall, isCompatible: false, width: 50d, height: 100d);
// GenericError and NetworkError use 220 by 400, the tall size also used by the FirstRunWizard
// entries, NoFreeModeNoSubscription and SsoGoToBrowser. InvalidCertificate, between them, is a 180
// square.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Error.GenericError, isCompatible: false, width: 220d, height: 400d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Error.InvalidCertificate, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Error.NetworkError, isCompatible: false, width: 220d, height: 400d);
// The two Favorites dashboard entries are the first in the table to pass isCompatible true. Medium
// is a 120 square and Small a 64 square, so Small is 64 / 120 ≈ 0.53 of Medium.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Favorites.EmptyFavoritesDashboardMedium, isCompatible: true, width: 120d, height: 120d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Favorites.EmptyFavoritesDashboardSmall, isCompatible: true, width: 64d, height: 64d);
// FavoritesCategory passes isCompatible false at the common 180 square.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Favorites.FavoritesCategory, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_FirstRunWizard.ConfigureProduct, isCompatible: false, width: 220d, height: 400d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_FirstRunWizard.Welcome, isCompatible: false, width: 220d, height: 400d);
// Each License subscription illustration is paired with a Background entry at exactly twice its
// size, so 190 by 180 becomes 380 by 360. The pairs cover the Active, Expired, Expiring and
// Premium subscriptions.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ActiveSubscription, isCompatible: false, width: 190d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ActiveSubscriptionBackground, isCompatible: false, width: 380d, height: 360d);
// DetectNearbyInstalledCoreProduct uses 150 by 300, a 1:2 shape shared with ContinueOffline,
// QuickBrowserImport and SaveOut.ConfigureProduct.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.DetectNearbyInstalledCoreProduct, isCompatible: false, width: 150d, height: 300d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ExpiredSubscription, isCompatible: false, width: 190d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ExpiredSubscriptionBackground, isCompatible: false, width: 380d, height: 360d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ExpiringSubscription, isCompatible: false, width: 190d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ExpiringSubscriptionBackground, isCompatible: false, width: 380d, height: 360d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.NoFreeModeNoSubscription, isCompatible: false, width: 220d, height: 400d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.PremiumSubscription, isCompatible: false, width: 190d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.PremiumSubscriptionBackground, isCompatible: false, width: 380d, height: 360d);
// The MasterPassword entries are wide at 600 by 350, the same size used by SignUp,
// PreenteredAccounts and the TwoFactor entries. Only ForgetPassword in this group passes
// isCompatible true.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MasterPassword.CreatePassword, isCompatible: false, width: 600d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MasterPassword.ForgetPassword, isCompatible: true, width: 600d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MasterPassword.ResetDatabase, isCompatible: false, width: 600d, height: 350d);
// MyDaldario entries mix three shapes: ContinueOffline at 150 by 300, two wide 600 by 350 entries,
// and two tall ones that are both 400 high, with SsoGoToBrowser 220 wide and SsoSubscribe 200
// wide.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MyDaldario.ContinueOffline, isCompatible: false, width: 150d, height: 300d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MyDaldario.PreenteredAccounts, isCompatible: false, width: 600d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MyDaldario.SignUp, isCompatible: false, width: 600d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MyDaldario.SsoGoToBrowser, isCompatible: false, width: 220d, height: 400d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_MyDaldario.SsoSubscribe, isCompatible: false, width: 200d, height: 400d);
// FreePremiumOffer and Survey share 180 by 350, QuickBrowserImport uses 150 by 300, and Tip is a
// 48 square like the entity category entries.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Notification.FreePremiumOffer, isCompatible: false, width: 180d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Notification.QuickBrowserImport, isCompatible: false, width: 150d, height: 300d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Notification.Survey, isCompatible: false, width: 180d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Notification.Tip, isCompatible: false, width: 48d, height: 48d);
// Every NotificationBackground entry passes isCompatible true, and each has its own non-square
// size rather than a shared one: 207 by 320, 208 by 318 and 136 by 283.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_NotificationBackground.InstallPlugin, isCompatible: true, width: 207d, height: 320d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_NotificationBackground.Update, isCompatible: true, width: 208d, height: 318d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_NotificationBackground.UpdateRequiresRestart, isCompatible: true, width: 136d, height: 283d);
// All five PasswordCategoryBackground entries pass isCompatible true with the same 345 by 430
// size, one for each password state: compromised, duplicated, not checked, strong and weak.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryBackground.CompromisedPassword, isCompatible: true, width: 345d, height: 430d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryBackground.DuplicatedPassword, isCompatible: true, width: 345d, height: 430d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryBackground.NotCheckedPassword, isCompatible: true, width: 345d, height: 430d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryBackground.StrongPassword, isCompatible: true, width: 345d, height: 430d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryBackground.WeakPassword, isCompatible: true, width: 345d, height: 430d);
// The PasswordCategoryOverview entries cover the same five states, all with isCompatible true, a
// width of 236 and a height of 323 or 324.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryOverview.CompromisedPassword, isCompatible: true, width: 236d, height: 323d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryOverview.DuplicatedPassword, isCompatible: true, width: 236d, height: 324d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryOverview.NotCheckedPassword, isCompatible: true, width: 236d, height: 324d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryOverview.StrongPassword, isCompatible: true, width: 236d, height: 324d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordCategoryOverview.WeakPassword, isCompatible: true, width: 236d, height: 324d);
// PasswordSecurity passes isCompatible false. AboutSecurity and NoPasswords use the 180 square,
// while GoodSecurity has its own 172 by 218 size.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordSecurity.AboutSecurity, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordSecurity.GoodSecurity, isCompatible: false, width: 172d, height: 218d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordSecurity.NoPasswords, isCompatible: false, width: 180d, height: 180d);
// PdfSupport is a 64 square, the same as the Small dashboard entries of Favorites and Recents.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Promo.PdfSupport, isCompatible: false, width: 64d, height: 64d);
// The Recents dashboard pair uses the same 120 and 64 squares as the Favorites dashboard pair, and
// RecentsCategory uses the 180 square.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Recents.EmptyRecentsDashboardMedium, isCompatible: false, width: 120d, height: 120d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Recents.EmptyRecentsDashboardSmall, isCompatible: false, width: 64d, height: 64d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Recents.RecentsCategory, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SaveOut.ConfigureProduct, isCompatible: false, width: 150d, height: 300d);
// Both Search entries use the 180 square.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Search.NothingFound, isCompatible: false, width: 180d, height: 180d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Search.OcrNothingFound, isCompatible: false, width: 180d, height: 180d);
// Offline is the only 140 by 140 entry in the table.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Sync.Offline, isCompatible: false, width: 140d, height: 140d);
// The TwoFactor entries share the wide 600 by 350 size, and of the three only VerificationCode
// passes isCompatible true.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TwoFactor.Captcha, isCompatible: false, width: 600d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TwoFactor.SecureCode, isCompatible: false, width: 600d, height: 350d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TwoFactor.VerificationCode, isCompatible: true, width: 600d, height: 350d);
// WhatsNew entries use 140 by 280, a 1:2 shape, with SaluteBackground the one exception.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.ClipboardCleanup, isCompatible: false, width: 140d, height: 280d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.PassGen, isCompatible: false, width: 140d, height: 280d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.Passkey, isCompatible: false, width: 140d, height: 280d);
// SaluteBackground is the only WhatsNew entry with its own size, 116 by 403, and the only one
// passing isCompatible true.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.SaluteBackground, isCompatible: true, width: 116d, height: 403d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.StoreBigFiles, isCompatible: false, width: 140d, height: 280d);
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.Stub, isCompatible: false, width: 140d, height: 280d);
// WebVersion is the last Register call. A new entry placed inside this if block stays covered by
// the latch, while one placed after the closing brace would run on every call to the method.
UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhatsNew.WebVersion, isCompatible: false, width: 140d, height: 280d);
         }
     }
}
