/*
 * Declares the module for the evvivo.draveza.ui.visuals assembly, and its registration hook adds
 * no dependencies.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

using ModuleBase = NorveVia.UI.Framework.IoC.Modularity.Module;

namespace evvivo.draveza.ui.visuals.IoC
{
    public sealed class Module : ModuleBase
    {
        #region Overrides of ModuleBase

        public override string AssemblyName
        {
            get
            {
                // Fixed literal, so renaming the assembly means updating this string by hand.
                return "evvivo.draveza.ui.visuals";
            }
        }

        /// <summary>
        /// Добавление в список регистраций зависимментов для модуля evvivo.draveza.ui.visuals
        /// </summary>
        /// <param name="registrations">список регистраций</param>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }

        #endregion

    }

}
