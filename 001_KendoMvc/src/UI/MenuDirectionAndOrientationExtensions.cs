/*
 * Turns menu direction and orientation enum values into the lowercase strings written into client
 * widget options. Each enum has a nullable overload that holds the switch and a non-nullable
 * overload that casts and delegates to it, so both share one mapping.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;

    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    internal static class MenuDirectionExtensions
    {
        internal static string Serialize(this MenuDirection? value)
        {
            if (value.HasValue)
            {
                switch(value.GetValueOrDefault())
                {
                    case MenuDirection.Bottom: return "bottom";
                    case MenuDirection.Left: return "left";
                    case MenuDirection.Right: return "right";
                    case MenuDirection.Top: return "top";
                }
            }
            // Values without a case fall through to ToString, which gives the enum member name or,
            // for an undefined number, its digits. A null direction gives an empty string, because
            // Nullable ToString returns that when no value is set.
            return value.ToString();
        }
        internal static string Serialize(this MenuDirection value)
        {
            return Serialize((MenuDirection?)value);
        }
    }

    internal static class MenuOrientationExtensions
    {
        internal static string Serialize(this MenuOrientation? value)
        {
            if (value.HasValue)
            {
                switch(value.GetValueOrDefault())
                {
                    case MenuOrientation.Vertical: return "vertical";
                    case MenuOrientation.Horizontal: return "horizontal";
                }
            }
            // The null-conditional call makes a null orientation return null rather than an empty
            // string.
            return value?.ToString();
        }
        internal static string Serialize(this MenuOrientation value)
        {
            return Serialize((MenuOrientation?)value);
        }
    }
}
