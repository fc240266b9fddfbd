namespace NorveVia.UI.Core.Browser.Services.BrowserSiteInvoker
{
    using System;
    using System.Reflection;

/// <summary>
    /// Класс помогает создавать прокси-объекты для вызова методов браузера при помощи дака
    /// </summary>
    public class InArgProxy
    {
        protected object Value;

		public InArgProxy(object inputValue)
		{
			Value = inputValue;
		}

        /// <summary>
        /// Метод помогает создавать прокси-объекты для вызова методов браузера при помощи дака
        /// </summary>
        /// <param name="correspondType">тип, для которого нужно выполнить копирование</param>
		public object CreateProxy(Type correspondType)
		{
			// The target type needs a parameterless constructor.
			var newArg = Activator.CreateInstance(correspondType, null);
			DuckCopy(Value, ref newArg);
			return newArg;
		}

        /// <summary>
        /// Метод производит копирование полей
        /// </summary>
        /// <typeparam name="T">тип структуры, которая является результатом копирования</typeparam>
        /// <param name="src">источник для копирования</param>
        /// <param name="dst">результат копирования</param>
		protected static void DuckCopy<T>        (object src, ref T dst)
		{
			object res = dst;
			// Copies only the public fields whose names match; other fields keep their defaults.
			foreach (FieldInfo field in dst.GetType().GetFields())
			{
				FieldInfo srcField = src.GetType().GetField(field.Name);
				if (srcField != null)
					field.SetValue(res, srcField.GetValue(src));
			}
			dst = (T)res;
		}
    }

	sealed class InOutArgProxy : InArgProxy
	{
		public InOutArgProxy(object inputValue) : base(inputValue)
		{
		}

		public void SetResultFrom(object obj)
		{
			// Copies the call result back into the held value, so Value must already be of a type
			// with matching fields.
			DuckCopy(obj, ref Value);
		}

		public void ExportValue<T>(ref T outputValue)
		{
			outputValue = (T)Value;
		}
	}
}
