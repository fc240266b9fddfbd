using NorveVia.UI.Framework.Guards;
using Prism.Mvvm;
using System;

namespace NorveVia.UI.Common.Prism.Extensions
{
  public static class NotificationObjectExtensions
  {
    private static readonly Action<BindableBase, string> RaisePropertyChanged;

    static NotificationObjectExtensions()
    {
      var raisePropertyChangedMethod = typeof(BindableBase).GetMethod("RaisePropertyChanged",
        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
        null, new[] { typeof(string) }, null);

      // RaisePropertyChanged(string) is protected on BindableBase, so it is found by reflection
      // once and reused. If no such method matches, the field is null here, and the failure only
      // shows when SetValue first raises.
      RaisePropertyChanged = (notificationObject, propertyName) => raisePropertyChangedMethod.Invoke(notificationObject, new object[] { propertyName });
    }

    /// <summary>
    /// Check whether new field value has been changed
    /// </summary>
    /// <typeparam name="TValue">Field value type</typeparam>
    /// <param name="notificationObject">Source object</param>
    /// <param name="value">Reference to the current field value</param>
    /// <param name="newValue">New Field value</param>
    /// <param name="propertyName">The name of the property that has been changed.</param>
    /// <returns>Returns true if new field value has been set</returns>
    public static bool SetValue<TValue>(this BindableBase notificationObject, ref TValue value, TValue newValue, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
      Guard.ArgumentIsNotNull(notificationObject, null, nameof(notificationObject));
      Guard.ArgumentIsNotNull(propertyName, null, nameof(propertyName));

      // object.Equals boxes value types and also treats two nulls as equal, so setting null over
      // null raises nothing.
      if (Equals(value, newValue))
        return false;

      // The field is written before raising, so handlers read the new value.
      value = newValue;
      RaisePropertyChanged(notificationObject, propertyName);

      return true;
    }
  }
}
