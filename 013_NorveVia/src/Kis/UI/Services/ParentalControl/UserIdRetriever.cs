/*
 * Reads the userId parameter from the navigation context of one named region and returns it. If
 * the value is missing or empty, the argument guard rejects it.
 */
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.ParentalControl
{
   /// <summary>
   /// Провайдит нужное для области представления значение userId.
   /// Правильно использовать только для областей представления, открытых внутри ParentalControlHomePageView
   /// </summary>
   public sealed class UserIdRetriever: IUserIdRetriever
   {
      /// <summary>
      /// Public, static and writable, so changing it changes the key that every instance looks up.
      /// </summary>
      public static string UserIdParameter = "userId";

      public UserIdRetriever(string regionName, RegionContextParametersRetriever retriever)
      {
         _regionName = regionName.EnsureArgumentIsNotNull(nameof(regionName));
         _retriever = retriever.EnsureArgumentIsNotNull(nameof(retriever));
      }

      /// <inheritdoc />
      public string GetUserId()
      {
         // The result of TryExtractParameter is ignored. A missing parameter leaves userId unset,
         // and the final guard rejects it after it has been traced.
         _retriever.TryExtractParameter(UserIdParameter, out string userId, _regionName);

         NavigationTrace.Tracer.TraceInformation($"{GetType()}. Got custom user: {userId}");

         return userId.EnsureArgumentIsNotNullOrEmpty(nameof(userId));
      }

      readonly string _regionName;
      readonly RegionContextParametersRetriever _retriever;
   }
} 
