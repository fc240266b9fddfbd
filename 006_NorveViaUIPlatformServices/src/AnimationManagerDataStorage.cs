using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.UiKit.Animation;
using NorveVia.UI.Core.Services;

namespace NorveVia.UI.Platform.Services
{
	/// <summary>
	/// Класс предоставляет доступ к хранилищу настроек пользователя для менеджера анимации плиток.
	/// </summary>
	[RegisterType(LifetimeType.Transient, typeof(IAnimationManagerDataStorage))]
	public sealed class AnimationManagerDataStorage : IAnimationManagerDataStorage
	{
		private readonly ProductEnvironment _productEnvironment;

		/// <summary>
		/// Конструктор
		/// </summary>
		public AnimationManagerDataStorage(ProductEnvironment productEnvironment)
		{
			Guard.ArgumentIsNotNull(productEnvironment);
			_productEnvironment = productEnvironment;
		}

		/// <summary>
		/// Состояние анимации, заданное пользователем.
		/// </summary>
		public AnimationState? UserAnimationState
		{
			// A null environment flag maps to a null state, meaning the user has made no choice.
			get =>
				_productEnvironment.IsAnimationEnabled switch
				{
					true => AnimationState.Enabled,
					false => AnimationState.Disabled,
					_ => default(AnimationState?)
				};
			// Setting the property does nothing; the preference is read only from the product
			// environment.
			set { }
		}
	}
}
