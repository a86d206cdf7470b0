/*
 * Resolves the value of a struct-typed input component, preferring an explicitly set Value over
 * the ViewData entry under its Name, and fetches the raw text that model binding recorded in
 * ModelState. Both methods write Value, so call order matters.
 */
using System;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public static class InputComponentExtensions
    {
        public static T? GetValue<T>(this IInputComponent<T> instance, Func<object, T?> converter) where T : struct
        {
            var originalValue = default(T?);

            var formValue = instance.ViewData.Eval(instance.Name);

            if (instance.Value.HasValue)
            {
                originalValue = instance.Value;
            }
            else if (formValue != null)
            {
                originalValue = converter(formValue);
            }

            // Written back even when null, so a converted form value becomes the component's
            // explicit Value.
            instance.Value = originalValue;

            return originalValue;
        }

        public static string GetAttemptedValue<T>(this IInputComponent<T> instance) where T : struct
        {
            Microsoft.AspNetCore.Mvc.ModelBinding.ModelStateEntry modelState;

            if (instance.ViewData.ModelState.TryGetValue(instance.Name, out modelState) && modelState.AttemptedValue != null)
            {
                instance.Value = default(T?);

                return modelState.AttemptedValue;
            }

            return null;
        }
    }
}
