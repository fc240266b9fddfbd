/*
 * Declares an IoC module bound to the assembly name evvivo.kes.ui.balloons.
 */
namespace evvivo.telsavia.ui.balloons.IoC
{
   using NorveVia.UI.Framework.IoC.Modularity;
   using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

   using System.Collections.Generic;

   public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
   {
      #region Overrides
      public override string AssemblyName => "evvivo.kes.ui.balloons";
      #endregion

      /// <summary>
      /// The empty override adds no registrations to the list.
      /// </summary>
      protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
      {
      }
   }
}
