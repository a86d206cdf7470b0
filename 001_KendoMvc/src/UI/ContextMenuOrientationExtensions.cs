/*
 * Converts ContextMenuOrientation values to lowercase option strings, and the non-nullable
 * overload casts to nullable to reuse the same switch.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal static class ContextMenuOrientationExtensions
    {
        internal static string Serialize(this ContextMenuOrientation? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ContextMenuOrientation.Vertical:
                        return "vertical";
                    case ContextMenuOrientation.Horizontal:
                        return "horizontal";
                }
            }

            // This is reached for null, which returns null, or for a value outside both cases,
            // which returns its Enum.ToString text instead of a lowercase name.
            return value?.ToString();
        }

        internal static string Serialize(this ContextMenuOrientation value)
        {
            return ((ContextMenuOrientation?)value).Serialize();
        }
    }
}
