namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Value, validation-state and validation-attribute look-ups of a widget bound to a field of
    /// the view's model by its Name.
    /// </summary>
    public static class WidgetExtensions
    {
        /// <summary>
        /// The widget's value under its own Name, typed as the given value (a plain value such
        /// as a string, so that a converter delegate never takes this overload).
        /// </summary>
        public static T GetValue<T>(this WidgetBase instance, T value) where T : IConvertible
        {
            return Lookup<T>(instance, instance.Name, value, null);
        }

        /// <summary>
        /// The widget's value under its own Name (see the overload with a name).
        /// </summary>
        public static T GetValue<T>(this WidgetBase instance, object value)
        {
            return Lookup<T>(instance, instance.Name, value, null);
        }

        /// <summary>
        /// The value to render for the field <paramref name="name"/>: the posted (attempted) value
        /// of the model state first, then the given value, then the view data entry. A format
        /// such as "{0}" applies to the given value and the view data entry.
        /// </summary>
        public static T GetValue<T>(this WidgetBase instance, string name, T value, string format = null)
        {
            return Lookup<T>(instance, name, value, format);
        }

        private static T Lookup<T>(WidgetBase instance, string name, object value, string format)
        {
            ModelStateEntry state;
            if (name != null && instance.ViewData != null && instance.ViewData.ModelState.TryGetValue(name, out state) && state.AttemptedValue != null)
            {
                return Convert<T>(state.AttemptedValue);
            }

            if (value == null && name != null && instance.ViewData != null)
            {
                value = instance.ViewData.Eval(name);
            }

            if (value == null)
            {
                return default(T);
            }

            if (format != null && typeof(T) == typeof(string))
            {
                return (T)(object)string.Format(CultureInfo.CurrentCulture, format, value);
            }

            return Convert<T>(value);
        }

        private static T Convert<T>(object value)
        {
            if (value is T)
            {
                return (T)value;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(string))
            {
                return (T)(object)System.Convert.ToString(value, CultureInfo.CurrentCulture);
            }

            try
            {
                var converter = TypeDescriptor.GetConverter(type);
                if (value is string && converter.CanConvertFrom(typeof(string)))
                {
                    return (T)converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
                }

                return (T)System.Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is NotSupportedException || ex is OverflowException || ex is ArgumentException)
            {
                return default(T);
            }
        }

        /// <summary>
        /// False when the model state holds errors for the widget's Name.
        /// </summary>
        public static bool IsValid(this WidgetBase instance)
        {
            ModelStateEntry state;
            if (instance.Name != null && instance.ViewData != null && instance.ViewData.ModelState.TryGetValue(instance.Name, out state))
            {
                return state.Errors.Count == 0;
            }

            return true;
        }

        /// <summary>
        /// The data-val-* attributes of the model property named by the widget's Name (empty when
        /// the view has no such property or client validation is off).
        /// </summary>
        public static IDictionary<string, object> GetUnobtrusiveValidationAttributes(this WidgetBase instance)
        {
            var attributes = new Dictionary<string, object>();
            var viewContext = instance.ViewContext;

            if (viewContext == null || instance.ViewData == null || string.IsNullOrEmpty(instance.Name) || !viewContext.ClientValidationEnabled)
            {
                return attributes;
            }

            var services = viewContext.HttpContext?.RequestServices;
            var provider = services?.GetService<ValidationHtmlAttributeProvider>();
            var explorer = instance.ViewData.ModelExplorer;
            if (provider == null || explorer == null)
            {
                return attributes;
            }

            // The property is found along the dotted name ("Address.City"); an unknown part
            // gives no attributes.
            foreach (var part in instance.Name.Split('.'))
            {
                explorer = explorer.GetExplorerForProperty(part);
                if (explorer == null)
                {
                    return attributes;
                }
            }

            var stringAttributes = new Dictionary<string, string>();
            provider.AddAndTrackValidationAttributes(viewContext, explorer, instance.Name, stringAttributes);

            foreach (var pair in stringAttributes)
            {
                attributes[pair.Key] = pair.Value;
            }

            return attributes;
        }
    }
}
