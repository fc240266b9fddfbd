/*
 * Forwards the popup shown and suppressed flags to an optional native marketplace entry point
 * manager. When that service is not available, the setters do nothing and the getters return
 * false. Otherwise each call goes straight through, and the getters let the native call fill a
 * local bool by reference.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Marketplace
{
   public sealed class MarketplacePopupManagerProxy : IMarketplacePopupManagerProxy
   {
      private readonly OptionalService<NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager> _marketplaceEntryPointManager;

      public event DataEventHandler<bool> EntryPointChanged;

      public MarketplacePopupManagerProxy(OptionalService<NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager> marketplaceEntryPointManager)
      {
         _marketplaceEntryPointManager = marketplaceEntryPointManager.EnsureArgumentIsNotNull(nameof(marketplaceEntryPointManager));
      }

      /// <inheritdoc />
      public void SetPopupShown()
      {
         if (_marketplaceEntryPointManager.IsAvailable)
         {
            _marketplaceEntryPointManager.ServiceInstance.SetPopupShown();
         }
      }

      /// <inheritdoc />
      public bool GetPopupShown()
      {
         // Starts false so that an absent service reads as "not shown"; the native call overwrites
         // it through the ref argument.
         var popupShown = false;
         if (_marketplaceEntryPointManager.IsAvailable)
         {
            _marketplaceEntryPointManager.ServiceInstance.GetPopupShown(ref popupShown);
         }

         return popupShown;
      }

      /// <inheritdoc />
      public void SetPopupSuppressed()
      {
         if (_marketplaceEntryPointManager.IsAvailable)
         {
            _marketplaceEntryPointManager.ServiceInstance.SetPopupSuppressed();
         }

      }

      /// <inheritdoc />
      public bool GetPopupSuppressed()
      {
         // Same pattern as GetPopupShown: false is the answer whenever the manager is unavailable.
         var popupSuppressed = false;
         if (_marketplaceEntryPointManager.IsAvailable)
         {
            _marketplaceEntryPointManager.ServiceInstance.GetPopupSuppressed(ref popupSuppressed);
         }         

         return popupSuppressed;
      }

   }
}
