using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic PurchaseUrl
 *
 * @brief Type of purchase url.
 */
public enum PurchaseUrl : uint
{
  /// <docpublic PurchaseUrl_PlEnum_Prolongation>
  /// @brief Prolongation URL.
  /// </docpublic>
  Prolongation = 0,
  /// <docpublic PurchaseUrl_PlEnum_SearchSuite>
  /// @brief Find products URL.
  /// </docpublic>
  SearchSuite = 1,
  BuyNow = 2,
  RenewNow = 3,
  NotSpecified = 4,
}

/**
 * @docpublic ISubscriptionUrlProvider
 *
 * @brief Extended API for url provide.
 */
[Interface(Id = 0x6CE9A95E)]
public interface ISubscriptionUrlProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ISubscriptionUrlProvider_PlFn_GetPurchaseUrl
   *
   * @brief Gets purchase url.
   *
   * @param urlType Kind of purchase url.
   * @param controlItem Item which is been pressed in UI.
   * @return Web url.
   */
  string GetPurchaseUrl(PurchaseUrl urlType, string controlItem);

  /**
   * @docpublic ISubscriptionUrlProvider_PlFn_GetPurchaseUrl
   *
   * @brief Gets purchase url for a specified acquisition offer including campaignId.
   *
   * @param urlType Kind of purchase url.
   * @param controlItem Item which is been pressed in UI.
   * @param offerId Unique id of the described offer.
   * @param siteId Campaign to track.
   * @return Web url.
   */
  string GetPurchaseUrlForAcquisitionOffer(PurchaseUrl urlType, string controlItem, string offerId, string siteId);

  /**
   * @docpublic ISubscriptionUrlProvider_PlFn_IsIpmCampaignExists
   *
   * @brief Check if either offering campaign or activation campaign links exists.
   *
   * @param urlType Kind of purchase url.
   * @return true if campaign exists.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool IsIpmCampaignExists(PurchaseUrl urlType);

  /**
   * @docpublic ISubscriptionUrlProvider_PlFn_GetProviderUrl
   *
   * @brief Gets Provider url.
   *
   * @return Web url.
   */
  string GetProviderUrl();
}
