namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Receives drive letter changes. Each method returns a bool result.
    /// </summary>
    public interface IDiskChangeNotifier
    {
        /// <summary>
		/// Вызывается после перемонтирования диска
		/// </summary>
		/// <param name="diskLetter"> Буква диска </param>
		bool NotifyDiskAdded(char diskLetter);

        /// <summary>
		/// Вызывается при о перемонтирования диска
		/// </summary>
		/// <param name="diskLetter"> Буква диска </param>
		bool NotifyDiskRemoving(char diskLetter);

        /// <summary>
        /// Вызывается перед установкой буквы диску (даже если ставится та же самая буква)
        /// </summary>
        bool NotifyDiskRemoved(char diskLetter);

    }
}
