/*
 * Maps ShapeTextWrap values to the lowercase strings used in serialized options.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal static class ShapeTextWrapExtensions
    {
        internal static string Serialize(this ShapeTextWrap? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ShapeTextWrap.NoWrap: return "nowrap";
                    case ShapeTextWrap.Wrap: return "wrap";
                }
            }
            // Unmapped values fall back to ToString.
            return value.ToString();
        }

        /// <summary>
        /// Casts to nullable so both overloads share one mapping.
        /// </summary>
        internal static string Serialize(this ShapeTextWrap value) => Serialize((ShapeTextWrap?)value);
    }
}
