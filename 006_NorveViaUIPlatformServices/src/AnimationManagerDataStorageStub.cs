using NorveVia.UI.Framework.UiKit.Animation;

namespace NorveVia.UI.Platform.Services
{
	/// <summary>
	/// Заглушка хранилища настроек пользователя для менеджера анимации.
	/// </summary>
	public sealed class AnimationManagerDataStorageStub : IAnimationManagerDataStorage
	{
		/// <summary>
		/// Состояние анимации, заданное пользователем.
		/// </summary>
		public AnimationState? UserAnimationState
		{
			// Always reports null, meaning the user has set no animation preference; assigned
			// values are discarded.
			get => default;
			set { }
		}
	}
}
