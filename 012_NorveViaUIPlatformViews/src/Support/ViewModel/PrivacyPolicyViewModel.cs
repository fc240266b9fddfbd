/*
 * Loads the privacy policy text once, at construction, from the file path given by the deployment
 * info provider, and exposes it for binding.
 */
using System.IO;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Core.Agreements;




namespace NorveVia.UI.Platform.Views.Support.ViewModel
{
    /// <summary>
    /// Данные для отображения политики конфиденциальности.
    /// </summary>
    public sealed class PrivacyPolicyViewModel : BaseViewModel
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="deploymentInfoProvider">Поставщик данных деплоя.</param>
        public PrivacyPolicyViewModel( DeploymentInfoProvider deploymentInfoProvider )
        {
            Guard.ArgumentIsNotNull( deploymentInfoProvider );

            string rdpFilePath = deploymentInfoProvider.RdpFilePath;
            
            // File.Exists returns false for a missing file and for a null or empty path, so each
            // of these ends in a FileNotFoundException carrying the path.
            if ( !File.Exists( rdpFilePath ) )
            {
                throw new FileNotFoundException( rdpFilePath );
            }

            // Reads the whole file into memory. The property is never updated afterwards, so no
            // change notification is raised.
            PrivacyPolicyText = File.ReadAllText( rdpFilePath );
        }

        /// <summary>
        /// Текст политики конфиденциальности.
        /// </summary>
        public string PrivacyPolicyText { get; private set; }
    }
}
